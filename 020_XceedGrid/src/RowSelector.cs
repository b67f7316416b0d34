/*
 * Draws and drives the header cell at the left edge of a grid row. It picks a state image for the
 * row, paints a classic or themed header background, shows error tooltips, and turns mouse input
 * into row selection or row-height dragging. Appearance values live in the element's sparse
 * property store; when unset they are read from the grid's RowSelectorPane and then from fixed
 * defaults. Mouse handling is a small state machine: SetRowState arms ResizerReady near a row
 * edge, OnMouseDown starts a selection or a drag, OnMouseMove tracks the drag, and OnMouseUp
 * commits the height. The row being resized is shared through RowSelectorPane.RowToResize, so it
 * may be a neighbouring row rather than this selector's own.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Utils.Drawing;
using Xceed.Grid.Collections;
using System.Drawing.Design;
using System.Drawing;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.IO;
using Xceed.Grid.Reporting;

namespace Xceed.Grid
{
  /// <summary>
  /// Each instance belongs to at most one Row, set at construction or through SetParentRow. A
  /// selector without a row has no parent grid and no ambient parent, and it cannot be brought into
  /// view.
  /// </summary>
  public class RowSelector : VisualGridElement
  {
    /// <summary>
    /// Used in PaintForeground to find the assembly that holds the built-in icon resources.
    /// </summary>
    internal static readonly Type RowSelectorType = typeof( RowSelector );
    
    #region PRIVATE / PROTECTED / INTERNAL CONSTS

    /// <summary>
    /// Lower bound on any height set by dragging or by double-click fitting. The row's own
    /// MinHeight wins when it is larger: with MinHeight 2 the floor is 4, and with MinHeight 10 it
    /// is 10.
    /// </summary>
    private const int ResizeRowMinHeight = 4;
    /// <summary>
    /// Width in pixels of the band along the top and bottom edges where the pointer arms a resize.
    /// SetRowState and OnMouseDown both use it and must agree on which edge was grabbed.
    /// </summary>
    private const int MouseMoveThreshold = 3;

    #endregion PRIVATE / PROTECTED / INTERNAL CONSTS

    #region Private/protected statics

    /// <summary>
    /// Identity-only keys into the element's property store. A selector holds an entry only for
    /// values that were set, and the getters below treat a missing entry as unset or zero.
    /// </summary>
    private static readonly object HotTrackingPropertyKey = new object();
    private static readonly object CurrentImageIndexPropertyKey = new object();
    private static readonly object CurrentImageIndexChangedEventKey = new object();
    private static readonly object DefaultImageIndexPropertyKey = new object();
    private static readonly object DefaultImageIndexChangedEventKey = new object();
    private static readonly object SelectedImageIndexPropertyKey = new object();
    private static readonly object SelectedImageIndexChangedEventKey = new object();
    private static readonly object ErrorImageIndexPropertyKey = new object();
    private static readonly object ErrorImageIndexChangedEventKey = new object();
    private static readonly object EditImageIndexPropertyKey = new object();
    private static readonly object EditImageIndexChangedEventKey = new object();
    private static readonly object InsertImageIndexPropertyKey = new object();
    private static readonly object InsertImageIndexChangedEventKey = new object();
    private static readonly object MouseStatePropertyKey = new object();
    private static readonly object AccessibleDefaultActionDescriptionPropertyKey = new object();
    private static readonly object AccessibleDescriptionPropertyKey = new object();
    private static readonly object AccessibleNamePropertyKey = new object();
    private static readonly object QueryAccessibilityHelpEventKey = new object();
    private static readonly object ValidResizedHeightPropertyKey = new object();
    private static readonly object StartingLineForResizingPropertyKey = new object();
    private static readonly object IsMouseDownPropertyKey = new object();
    private static readonly object LineDifferenceAfterResizingPropertyKey = new object();
    private static readonly object ErrorBlinkingRemainingPropertyKey = new object();
    private static readonly object ToolTipPropertyKey = new object();

    #endregion

    #region Protected Enums

    /// <summary>
    /// Pointer interaction states. Idle is never stored: SetMouseState removes the entry instead,
    /// and MouseState reads a missing entry back as Idle.
    /// </summary>
    protected enum RowSelectorMouseState : byte
    {
      Idle = 0,
      ResizerReady,
      ResizingRow,
      SelectingRows
    }

    #endregion

    #region Data members

    /// <summary>
    /// Owning row; null while the selector is a template that is not yet attached.
    /// </summary>
    private Row m_row;

    #endregion

    #region Constructor, Initializer

    public RowSelector() : base()
    {
    }

    /// <summary>
    /// Builds a per-row copy from this selector used as a template, so settings made on the
    /// template reach each row's selector through the base copy constructor.
    /// </summary>
    protected internal virtual RowSelector CreateInstance( Row parentRow )
    {
      return new RowSelector( this, parentRow );
    }

    /// <summary>
    /// A null parentRow leaves the selector detached; SetParentRow can attach it later.
    /// </summary>
    protected RowSelector( RowSelector template, Row parentRow )
      : base( template )
    {
      if( parentRow != null )
        m_row = parentRow;
    }

    #endregion

    #region Public Properties

    #region Font Property

    /// <summary>
    /// The appearance properties below only redeclare the base members so they are hidden from the
    /// property grid and from designer serialization. Reads and writes still go straight to the
    /// base implementation.
    /// </summary>
    [ApplyToDesigner( true )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [AmbientValue( null )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [Description( "The font of the grid element." )]
    public new Font Font
    {
      get
      {
        return base.Font;
      }
      set
      {
        base.Font = value;
      }
    }

    #endregion Font Property

    #region ForeColor Property

    [ApplyToDesigner( true )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Category( "Appearance" )]
    [Description( "The foreground color of the grid element." )]
    public new Color ForeColor
    {
      get
      {
        return base.ForeColor;
      }
      set
      {
        base.ForeColor = value;
      }
    }

    #endregion ForeColor Property

    #region HorizontalAlignment Property

    [ApplyToDesigner( true )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [Description( "The horizontal alignment of the grid element's content." )]
    [AmbientValue( HorizontalAlignment.Left )]
    public new HorizontalAlignment HorizontalAlignment
    {
      get
      {
        return base.HorizontalAlignment;
      }
      set
      {
        base.HorizontalAlignment = value;
      }
    }

    #endregion HorizontalAlignment Property

    #region VerticalAlignment Property

    [ApplyToDesigner( true )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [Description( "The vertical alignment of the grid element's content." )]
    [AmbientValue( VerticalAlignment.Top )]
    public new VerticalAlignment VerticalAlignment
    {
      get
      {
        return base.VerticalAlignment;
      }
      set
      {
        base.VerticalAlignment = value;
      }
    }

    #endregion VerticalAlignment Property

    #region ClipPartialLine Property

    [ApplyToDesigner( true )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Category( "Appearance" )]
    [Description( "Indicates if partial lines should be clipped." )]
    public new bool ClipPartialLine
    {
      get
      {
        return base.ClipPartialLine;
      }
      set
      {
        base.ClipPartialLine = value;
      }
    }

    #endregion ClipPartialLine Property

    #region Trimming Property

    [ApplyToDesigner( true )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Category( "Appearance" )]
    [Description( "Indicates how text displayed in the cell will be trimmed when it exceeds the edges of the layout rectangle." )]
    public new StringTrimming Trimming
    {
      get
      {
        return base.Trimming;
      }
      set
      {
        base.Trimming = value;
      }
    }

    #endregion Trimming Property


    #region IsReportStyleDefined Property

    /// <summary>
    /// Report styling is exposed read-only and hidden from editors; ResetReportStyle below is
    /// likewise passed through to the base.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public new bool IsReportStyleDefined
    {
      get
      {
        return base.IsReportStyleDefined;
      }
    }

    #endregion IsReportStyleDefined Property

    #region ReportStyle Property

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Category( "Appearance" )]
    [Description( "The report style of the row selector." )]
    public new VisualGridElementReportStyle ReportStyle
    {
      get
      {
        return base.ReportStyle;
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public new void ResetReportStyle()
    {
      base.ResetReportStyle();
    }

    #endregion ReportStyle Property

    #region WordWrap Property

    [ApplyToDesigner( true )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Category( "Appearance" )]
    [Description( "Indicates if the text of the grid element should be wrapped." )]
    public new bool WordWrap
    {
      get
      {
        return base.WordWrap;
      }
      set
      {
        base.WordWrap = value;
      }
    }

    #endregion WordWrap Property


    #region ReadOnly Property

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Category( "Behavior" )]
    [Description( "Indicates if the content of the grid element can be edited." )]
    public new bool ReadOnly
    {
      get
      {
        return base.ReadOnly;
      }
      set
      {
        base.ReadOnly = value;
      }
    }

    #endregion ReadOnly

    #region HotTracking Property

    /// <summary>
    /// Resolved in three steps: a locally stored value, then the RowSelectorPane's value when the
    /// grid is reachable, then true. PaintBackground reads it to decide whether a hovered header
    /// gets the Hot state.
    /// </summary>
    [Category( "Behavior" )]
    [Description( "Indicates if hot tracking is enabled for the grid element." )]
    public bool HotTracking
    {
      get
      {
        object value = this.GetPropertyValue( RowSelector.HotTrackingPropertyKey );

        // PropertyNotSetObject marks a missing entry; the test is by reference, since both sides
        // are typed as object.
        if( value != GridElement.PropertyNotSetObject )
          return ( bool )value;

        // Reached only when no value is stored, so with the base IsHotTrackingAmbient this always
        // takes the ambient path. A subclass that overrides it can force the default instead.
        if( this.IsHotTrackingAmbient )
          return this.AmbientHotTracking;

        return this.DefaultHotTracking;
      }
      set
      {
        // Skips storage and repaint when the same value is already stored explicitly. An ambient
        // value that merely matches is still stored, which pins it against later changes on the
        // pane.
        if( this.IsPropertyDefined( RowSelector.HotTrackingPropertyKey ) && value.Equals( this.GetPropertyValue( RowSelector.HotTrackingPropertyKey ) ) )
          return;

        this.SetPropertyValue( RowSelector.HotTrackingPropertyKey, value );

        this.Invalidate();
      }
    }

    /// <summary>
    /// Falls back to the default while the selector is not inside a grid control, for example while
    /// it is only a template.
    /// </summary>
    protected virtual bool AmbientHotTracking
    {
      get
      {
        GridControl gridControl = this.GridControl;

        if( gridControl != null )
          return gridControl.RowSelectorPane.HotTracking;

        return this.DefaultHotTracking;
      }
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public virtual bool IsHotTrackingAmbient
    {
      get
      {
        return !this.IsPropertyDefined( RowSelector.HotTrackingPropertyKey );
      }
    }

    protected virtual bool DefaultHotTracking
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// Repaints only when a local value existed, since otherwise the resolved value cannot change.
    /// </summary>
    public void ResetHotTracking()
    {
      if( this.IsPropertyDefined( RowSelector.HotTrackingPropertyKey ) )
      {
        this.RemovePropertyValue( RowSelector.HotTrackingPropertyKey );
        this.Invalidate();
      }
    }

    /// <summary>
    /// HotTracking is serialized only when set on this selector, so values inherited from the pane
    /// are not written out.
    /// </summary>
    private bool ShouldSerializeHotTracking()
    {
      return this.IsPropertyDefined( RowSelector.HotTrackingPropertyKey );
    }

    #endregion HotTracking Property

    #region CurrentImageIndex Property

    /// <summary>
    /// Image for the current row. Every image index here follows the same scheme: local value, then
    /// the pane's value, then -2, with int.MinValue as the ambient marker. In PaintForeground, -1
    /// draws nothing, -2 draws a built-in icon, and any other value indexes the pane's ImageList.
    /// </summary>
    [Editor( "System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof( UITypeEditor ) )]
    [TypeConverter( "Xceed.Grid.Design.RowSelectorPaneImageIndexConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [Description( "The index of the image used when a Row is current." )]
    [AmbientValue( int.MinValue )]
    public int CurrentImageIndex
    {
      get
      {
        object value = this.GetPropertyValue( RowSelector.CurrentImageIndexPropertyKey );

        if( value != GridElement.PropertyNotSetObject )
          return ( int )value;

        if( this.IsCurrentImageIndexAmbient )
          return this.AmbientCurrentImageIndex;

        return this.DefaultCurrentImageIndex;
      }
      set
      {
        // int.MinValue is never stored. For example, setting CurrentImageIndex to int.MinValue
        // removes a stored 3 and raises CurrentImageIndexChanged, and the getter then returns the
        // pane's index again.
        if( value == int.MinValue )
        {
          this.ResetCurrentImageIndex();
          return;
        }

        // An equal stored value causes no repaint and no change event.
        if( this.IsPropertyDefined( RowSelector.CurrentImageIndexPropertyKey ) && value.Equals( this.GetPropertyValue( RowSelector.CurrentImageIndexPropertyKey ) ) )
          return;

        this.SetPropertyValue( RowSelector.CurrentImageIndexPropertyKey, value );
        this.Invalidate();

        // The event fires after the value is stored, so handlers read the new value.
        this.OnCurrentImageIndexChanged( EventArgs.Empty );
      }
    }

    protected virtual int AmbientCurrentImageIndex
    {
      get
      {
        GridControl gridControl = this.GridControl;

        if( gridControl != null )
          return gridControl.RowSelectorPane.CurrentImageIndex;

        return this.DefaultCurrentImageIndex;
      }
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public bool IsCurrentImageIndexAmbient
    {
      get
      {
        return !this.IsPropertyDefined( RowSelector.CurrentImageIndexPropertyKey );
      }
    }

    /// <summary>
    /// -2 selects the built-in current-row icon in PaintForeground.
    /// </summary>
    protected virtual int DefaultCurrentImageIndex
    {
      get
      {
        return -2;
      }
    }

    /// <summary>
    /// Raises the change event only when a stored value was actually removed.
    /// </summary>
    public void ResetCurrentImageIndex()
    {
      if( this.IsPropertyDefined( RowSelector.CurrentImageIndexPropertyKey ) )
      {
        this.RemovePropertyValue( RowSelector.CurrentImageIndexPropertyKey );
        this.Invalidate();
        this.OnCurrentImageIndexChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeCurrentImageIndex()
    {
      return this.IsPropertyDefined( RowSelector.CurrentImageIndexPropertyKey );
    }

    /// <summary>
    /// Handlers live in the element's keyed handler list rather than in a delegate field.
    /// </summary>
    [Category( "Property Changed" )]
    [Description( "Raised when the value of the CurrentImageIndex property is changed." )]
    public event System.EventHandler CurrentImageIndexChanged
    {
      add
      {
        this.AddHandler( RowSelector.CurrentImageIndexChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( RowSelector.CurrentImageIndexChangedEventKey, value );
      }
    }

    protected virtual void OnCurrentImageIndexChanged( System.EventArgs e )
    {
      this.RaiseEvent( RowSelector.CurrentImageIndexChangedEventKey, e );
    }

    #endregion CurrentImageIndex Property

    #region DefaultImageIndex Property

    /// <summary>
    /// Image drawn when the row is not in error, not current, not an insertion row and not
    /// selected. It is also the starting choice in PaintForeground before the state checks replace
    /// it. Its reset method and change event are protected, unlike those of the other image
    /// indexes.
    /// </summary>
    [Editor( "System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof( UITypeEditor ) )]
    [TypeConverter( "Xceed.Grid.Design.RowSelectorPaneImageIndexConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [Description( "The index of the image to use by default." )]
    [AmbientValue( int.MinValue )]
    public int DefaultImageIndex
    {
      get
      {
        object value = this.GetPropertyValue( RowSelector.DefaultImageIndexPropertyKey );

        if( value != GridElement.PropertyNotSetObject )
          return ( int )value;

        if( this.IsDefaultImageIndexAmbient )
          return this.AmbientDefaultImageIndex;

        return this.DefaultDefaultImageIndex;
      }
      set
      {
        if( value == int.MinValue )
        {
          this.ResetDefaultImageIndex();
          return;
        }

        if( this.IsPropertyDefined( RowSelector.DefaultImageIndexPropertyKey ) && value.Equals( this.GetPropertyValue( RowSelector.DefaultImageIndexPropertyKey ) ) )
          return;

        this.SetPropertyValue( RowSelector.DefaultImageIndexPropertyKey, value );
        this.Invalidate();

        this.OnDefaultImageIndexChanged( EventArgs.Empty );
      }
    }

    protected virtual int AmbientDefaultImageIndex
    {
      get
      {
        GridControl gridControl = this.GridControl;

        if( gridControl != null )
          return gridControl.RowSelectorPane.DefaultImageIndex;

        return this.DefaultDefaultImageIndex;
      }
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public bool IsDefaultImageIndexAmbient
    {
      get
      {
        return !this.IsPropertyDefined( RowSelector.DefaultImageIndexPropertyKey );
      }
    }

    /// <summary>
    /// No built-in resource exists for the default state, so with -2 PaintForeground draws nothing
    /// for such rows.
    /// </summary>
    protected virtual int DefaultDefaultImageIndex
    {
      get
      {
        return -2;
      }
    }

    protected void ResetDefaultImageIndex()
    {
      if( this.IsPropertyDefined( RowSelector.DefaultImageIndexPropertyKey ) )
      {
        this.RemovePropertyValue( RowSelector.DefaultImageIndexPropertyKey );
        this.Invalidate();
        this.OnDefaultImageIndexChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeDefaultImageIndex()
    {
      return this.IsPropertyDefined( RowSelector.DefaultImageIndexPropertyKey );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the DefaultImageIndex property is changed." )]
    protected event EventHandler DefaultImageIndexChanged
    {
      add
      {
        this.AddHandler( RowSelector.DefaultImageIndexChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( RowSelector.DefaultImageIndexChangedEventKey, value );
      }
    }

    protected virtual void OnDefaultImageIndexChanged( System.EventArgs e )
    {
      this.RaiseEvent( RowSelector.DefaultImageIndexChangedEventKey, e );
    }

    #endregion DefaultImageIndex Property

    #region SelectedImageIndex Property

    /// <summary>
    /// Image for a selected row that is not current. The error, current and insertion states take
    /// priority in PaintForeground, and since there is no built-in icon for this state, -2 draws
    /// nothing.
    /// </summary>
    [Editor( "System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof( UITypeEditor ) )]
    [TypeConverter( "Xceed.Grid.Design.RowSelectorPaneImageIndexConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [Description( "The index of the image to use to represent the selected row." )]
    [AmbientValue( int.MinValue )]
    public int SelectedImageIndex
    {
      get
      {
        object value = this.GetPropertyValue( RowSelector.SelectedImageIndexPropertyKey );

        if( value != GridElement.PropertyNotSetObject )
          return ( int )value;

        if( this.IsSelectedImageIndexAmbient )
          return this.AmbientSelectedImageIndex;

        return this.DefaultSelectedImageIndex;
      }
      set
      {
        if( value == int.MinValue )
        {
          this.ResetSelectedImageIndex();
          return;
        }

        if( this.IsPropertyDefined( RowSelector.SelectedImageIndexPropertyKey ) && value.Equals( this.GetPropertyValue( RowSelector.SelectedImageIndexPropertyKey ) ) )
          return;

        this.SetPropertyValue( RowSelector.SelectedImageIndexPropertyKey, value );
        this.Invalidate();

        this.OnSelectedImageIndexChanged( EventArgs.Empty );
      }
    }

    protected virtual int AmbientSelectedImageIndex
    {
      get
      {
        GridControl gridControl = this.GridControl;

        if( gridControl != null )
          return gridControl.RowSelectorPane.SelectedImageIndex;

        return this.DefaultSelectedImageIndex;
      }
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public bool IsSelectedImageIndexAmbient
    {
      get
      {
        return !this.IsPropertyDefined( RowSelector.SelectedImageIndexPropertyKey );
      }
    }

    protected virtual int DefaultSelectedImageIndex
    {
      get
      {
        return -2;
      }
    }

    public void ResetSelectedImageIndex()
    {
      if( this.IsPropertyDefined( RowSelector.SelectedImageIndexPropertyKey ) )
      {
        this.RemovePropertyValue( RowSelector.SelectedImageIndexPropertyKey );
        this.Invalidate();
        this.OnSelectedImageIndexChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeSelectedImageIndex()
    {
      return this.IsPropertyDefined( RowSelector.SelectedImageIndexPropertyKey );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the SelectedImageIndex property is changed." )]
    public event EventHandler SelectedImageIndexChanged
    {
      add
      {
        this.AddHandler( RowSelector.SelectedImageIndexChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( RowSelector.SelectedImageIndexChangedEventKey, value );
      }
    }

    protected virtual void OnSelectedImageIndexChanged( System.EventArgs e )
    {
      this.RaiseEvent( RowSelector.SelectedImageIndexChangedEventKey, e );
    }

    #endregion SelectedImageIndex Property

    #region ErrorImageIndex Property

    /// <summary>
    /// Image shown when HaveToPaintErrorIcon is true, which outranks every other row state. With
    /// -2, the root grid's default error image is drawn instead of an embedded icon.
    /// </summary>
    [Editor( "System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof( UITypeEditor ) )]
    [TypeConverter( "Xceed.Grid.Design.RowSelectorPaneImageIndexConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [Description( "The index of the image to use to represent the row which contains errors." )]
    [AmbientValue( int.MinValue )]
    public int ErrorImageIndex
    {
      get
      {
        object value = this.GetPropertyValue( RowSelector.ErrorImageIndexPropertyKey );

        if( value != GridElement.PropertyNotSetObject )
          return ( int )value;

        if( this.IsErrorImageIndexAmbient )
          return this.AmbientErrorImageIndex;

        return this.DefaultErrorImageIndex;
      }
      set
      {
        if( value == int.MinValue )
        {
          this.ResetErrorImageIndex();
          return;
        }

        if( this.IsPropertyDefined( RowSelector.ErrorImageIndexPropertyKey ) && value.Equals( this.GetPropertyValue( RowSelector.ErrorImageIndexPropertyKey ) ) )
          return;

        this.SetPropertyValue( RowSelector.ErrorImageIndexPropertyKey, value );
        this.Invalidate();

        this.OnErrorImageIndexChanged( EventArgs.Empty );
      }
    }

    protected virtual int AmbientErrorImageIndex
    {
      get
      {
        GridControl gridControl = this.GridControl;

        if( gridControl != null )
          return gridControl.RowSelectorPane.ErrorImageIndex;

        return this.DefaultErrorImageIndex;
      }
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public bool IsErrorImageIndexAmbient
    {
      get
      {
        return !this.IsPropertyDefined( RowSelector.ErrorImageIndexPropertyKey );
      }
    }

    protected virtual int DefaultErrorImageIndex
    {
      get
      {
        return -2;
      }
    }

    public void ResetErrorImageIndex()
    {
      if( this.IsPropertyDefined( RowSelector.ErrorImageIndexPropertyKey ) )
      {
        this.RemovePropertyValue( RowSelector.ErrorImageIndexPropertyKey );
        this.Invalidate();
        this.OnErrorImageIndexChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeErrorImageIndex()
    {
      return this.IsPropertyDefined( RowSelector.ErrorImageIndexPropertyKey );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the ErrorImageIndex property is changed." )]
    public event EventHandler ErrorImageIndexChanged
    {
      add
      {
        this.AddHandler( RowSelector.ErrorImageIndexChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( RowSelector.ErrorImageIndexChangedEventKey, value );
      }
    }

    protected virtual void OnErrorImageIndexChanged( System.EventArgs e )
    {
      this.RaiseEvent( RowSelector.ErrorImageIndexChangedEventKey, e );
    }

    #endregion ErrorImageIndex Property

    #region EditImageIndex Property

    /// <summary>
    /// Image for a current CellRow or InsertionRow that is being edited; -2 falls back to the
    /// embedded edition icon.
    /// </summary>
    [Editor( "System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof( UITypeEditor ) )]
    [TypeConverter( "Xceed.Grid.Design.RowSelectorPaneImageIndexConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [Description( "The index of the image to use to represent the row being edited." )]
    [AmbientValue( int.MinValue )]
    public int EditImageIndex
    {
      get
      {
        object value = this.GetPropertyValue( RowSelector.EditImageIndexPropertyKey );

        if( value != GridElement.PropertyNotSetObject )
          return ( int )value;

        if( this.IsEditImageIndexAmbient )
          return this.AmbientEditImageIndex;

        return this.DefaultEditImageIndex;
      }
      set
      {
        if( value == int.MinValue )
        {
          this.ResetEditImageIndex();
          return;
        }

        if( this.IsPropertyDefined( RowSelector.EditImageIndexPropertyKey ) && value.Equals( this.GetPropertyValue( RowSelector.EditImageIndexPropertyKey ) ) )
          return;

        this.SetPropertyValue( RowSelector.EditImageIndexPropertyKey, value );
        this.Invalidate();

        this.OnEditImageIndexChanged( EventArgs.Empty );
      }
    }

    protected virtual int AmbientEditImageIndex
    {
      get
      {
        GridControl gridControl = this.GridControl;

        if( gridControl != null )
          return gridControl.RowSelectorPane.EditImageIndex;

        return this.DefaultEditImageIndex;
      }
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public bool IsEditImageIndexAmbient
    {
      get
      {
        return !this.IsPropertyDefined( RowSelector.EditImageIndexPropertyKey );
      }
    }

    protected virtual int DefaultEditImageIndex
    {
      get
      {
        return -2;
      }
    }

    public void ResetEditImageIndex()
    {
      if( this.IsPropertyDefined( RowSelector.EditImageIndexPropertyKey ) )
      {
        this.RemovePropertyValue( RowSelector.EditImageIndexPropertyKey );
        this.Invalidate();
        this.OnEditImageIndexChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeEditImageIndex()
    {
      return this.IsPropertyDefined( RowSelector.EditImageIndexPropertyKey );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the EditImageIndex property is changed." )]
    public event EventHandler EditImageIndexChanged
    {
      add
      {
        this.AddHandler( RowSelector.EditImageIndexChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( RowSelector.EditImageIndexChangedEventKey, value );
      }
    }

    protected virtual void OnEditImageIndexChanged( System.EventArgs e )
    {
      this.RaiseEvent( RowSelector.EditImageIndexChangedEventKey, e );
    }

    #endregion EditImageIndex Property

    #region InsertImageIndex Property

    /// <summary>
    /// Image for an InsertionRow that is not being edited, whether or not it is current; -2 falls
    /// back to the embedded insertion icon.
    /// </summary>
    [Editor( "System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof( UITypeEditor ) )]
    [TypeConverter( "Xceed.Grid.Design.RowSelectorPaneImageIndexConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [Description( "The index of the image to use to represent the insertion row." )]
    [AmbientValue( int.MinValue )]
    public int InsertImageIndex
    {
      get
      {
        object value = this.GetPropertyValue( RowSelector.InsertImageIndexPropertyKey );

        if( value != GridElement.PropertyNotSetObject )
          return ( int )value;

        if( this.IsInsertImageIndexAmbient )
          return this.AmbientInsertImageIndex;

        return this.DefaultInsertImageIndex;
      }
      set
      {
        if( value == int.MinValue )
        {
          this.ResetInsertImageIndex();
          return;
        }

        if( this.IsPropertyDefined( RowSelector.InsertImageIndexPropertyKey ) && value.Equals( this.GetPropertyValue( RowSelector.InsertImageIndexPropertyKey ) ) )
          return;

        this.SetPropertyValue( RowSelector.InsertImageIndexPropertyKey, value );
        this.Invalidate();

        this.OnInsertImageIndexChanged( EventArgs.Empty );
      }
    }

    protected virtual int AmbientInsertImageIndex
    {
      get
      {
        GridControl gridControl = this.GridControl;

        if( gridControl != null )
          return gridControl.RowSelectorPane.InsertImageIndex;

        return this.DefaultInsertImageIndex;
      }
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public bool IsInsertImageIndexAmbient
    {
      get
      {
        return !this.IsPropertyDefined( RowSelector.InsertImageIndexPropertyKey );
      }
    }

    protected virtual int DefaultInsertImageIndex
    {
      get
      {
        return -2;
      }
    }

    public void ResetInsertImageIndex()
    {
      if( this.IsPropertyDefined( RowSelector.InsertImageIndexPropertyKey ) )
      {
        this.RemovePropertyValue( RowSelector.InsertImageIndexPropertyKey );
        this.Invalidate();
        this.OnInsertImageIndexChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeInsertImageIndex()
    {
      return this.IsPropertyDefined( RowSelector.InsertImageIndexPropertyKey );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the InsertImageIndex property is changed." )]
    public event EventHandler InsertImageIndexChanged
    {
      add
      {
        this.AddHandler( RowSelector.InsertImageIndexChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( RowSelector.InsertImageIndexChangedEventKey, value );
      }
    }

    protected virtual void OnInsertImageIndexChanged( System.EventArgs e )
    {
      this.RaiseEvent( RowSelector.InsertImageIndexChangedEventKey, e );
    }

    #endregion InsertImageIndex Property

    #region ImageList Property

    /// <summary>
    /// Taken from the root grid's pane, so selectors in detail grids index the same list as the
    /// master grid. It is null when the selector is not in a grid, which makes PaintForeground skip
    /// non-negative indexes.
    /// </summary>
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public ImageList ImageList
    {
      get
      {
        MasterGrid grid = this.GetRootGrid();
        if( grid != null )
          return grid.RowSelectorPane.ImageList;

        return null;
      }
    }

    #endregion ImageList Property

    #region Row Property

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public Row Row
    {
      get
      {
        return m_row;
      }
    }

    /// <summary>
    /// Rebinding to a different row throws, while passing null detaches and passing the current row
    /// again is accepted. Example: a selector on row A given row B throws; given null it detaches
    /// and may then take B.
    /// </summary>
    internal void SetParentRow( Row row )
    {
      if( ( row != null ) && ( m_row != null ) && ( m_row != row ) )
        throw new InvalidOperationException( "An attempt was made to associate a RowSelector to a parent row while the row selector already has a parent row." );

      m_row = row;
    }

    #endregion Row Property

    #region MouseState Property

    /// <summary>
    /// Shared by the mouse handlers and by painting. PaintBackground and PaintForeground suppress
    /// the pressed look while the state is ResizingRow.
    /// </summary>
    protected RowSelectorMouseState MouseState
    {
      get
      {
        if( this.IsPropertyDefined( RowSelector.MouseStatePropertyKey ) )
          return ( RowSelectorMouseState )GetPropertyValue( RowSelector.MouseStatePropertyKey );
        return RowSelectorMouseState.Idle;
      }
    }

    private void SetMouseState( RowSelectorMouseState mouseState)
    {
      // Idle (0) is removed rather than stored, so a selector at rest keeps no entry for it.
      if( mouseState == 0 )
        this.RemovePropertyValue( RowSelector.MouseStatePropertyKey );
      else
        this.SetPropertyValue( RowSelector.MouseStatePropertyKey, mouseState );
    }

    #endregion MouseState Property

    #region AccessibleDefaultActionDescription Property

    /// <summary>
    /// Accessibility strings use null as the reset marker instead of int.MinValue. Unlike the image
    /// indexes, they neither repaint nor raise change events.
    /// </summary>
    [Localizable(true)]
		[Description("The default action description of the element for use by accessibility client applications.")]
		[Category("Accessibility")]
		public string AccessibleDefaultActionDescription
		{
			get
			{
        object value = GetPropertyValue( RowSelector.AccessibleDefaultActionDescriptionPropertyKey );

				if(value != GridElement.PropertyNotSetObject)
					return (string)value;

				return this.DefaultAccessibleDefaultActionDescription;
			}
			set
			{
				if(value == null)
				{
					ResetAccessibleDefaultActionDescription();
					return;
				}

				// value is non-null here, so string Equals compares contents. An empty string is
				// stored and stays distinct from a reset.
				if(this.IsPropertyDefined(RowSelector.AccessibleDefaultActionDescriptionPropertyKey) && value.Equals(this.GetPropertyValue(RowSelector.AccessibleDefaultActionDescriptionPropertyKey)))
					return;

				this.SetPropertyValue( RowSelector.AccessibleDefaultActionDescriptionPropertyKey, value);
			}
		}

		/// <summary>
		/// Text reported to accessibility clients when no description was set on this selector.
		/// </summary>
		protected virtual string DefaultAccessibleDefaultActionDescription
    {
      get
      {
        return "Double Click";
      }
    }

    public void ResetAccessibleDefaultActionDescription()
    {
      if( this.IsPropertyDefined( RowSelector.AccessibleDefaultActionDescriptionPropertyKey ) )
      {
        this.RemovePropertyValue( RowSelector.AccessibleDefaultActionDescriptionPropertyKey );
      }
    }

    internal bool ShouldSerializeAccessibleDefaultActionDescription()
    {
      return this.IsPropertyDefined( RowSelector.AccessibleDefaultActionDescriptionPropertyKey );
    }

    #endregion AccessibleDefaultActionDescription Property
    
    #region AccessibleDescription Property

    [Localizable( true )]
		[Description("The description of the element used by accessibility client applications.")]
		[Category("Accessibility")]
		public string AccessibleDescription
		{
			get
			{
        object value = GetPropertyValue( RowSelector.AccessibleDescriptionPropertyKey );

				if(value != GridElement.PropertyNotSetObject)
					return (string)value;

				return this.DefaultAccessibleDescription;
			}
			set
			{
				if(value == null)
				{
					ResetAccessibleDescription();
					return;
				}

				if(this.IsPropertyDefined(RowSelector.AccessibleDescriptionPropertyKey) && value.Equals(this.GetPropertyValue(RowSelector.AccessibleDescriptionPropertyKey)))
					return;

				this.SetPropertyValue( RowSelector.AccessibleDescriptionPropertyKey, value);
			}
		}

		protected virtual string DefaultAccessibleDescription
    {
      get
      {
        return string.Empty;
      }
    }

    public void ResetAccessibleDescription()
    {
      if( this.IsPropertyDefined( RowSelector.AccessibleDescriptionPropertyKey ) )
      {
        this.RemovePropertyValue( RowSelector.AccessibleDescriptionPropertyKey );
      }
    }

    internal bool ShouldSerializeAccessibleDescription()
    {
      return this.IsPropertyDefined( RowSelector.AccessibleDescriptionPropertyKey );
    }

    #endregion AccessibleDescription Property

    #region AccessibleName Property

    [Localizable( true )]
		[Description("The name of the element used by accessibility client applications.")]
		[Category("Accessibility")]
		public string AccessibleName
		{
			get
			{
        object value = GetPropertyValue( RowSelector.AccessibleNamePropertyKey );

				if(value != GridElement.PropertyNotSetObject)
					return (string)value;

				return this.DefaultAccessibleName;
			}
			set
			{
				if(value == null)
				{
					ResetAccessibleName();
					return;
				}

				if(this.IsPropertyDefined(RowSelector.AccessibleNamePropertyKey) && value.Equals(this.GetPropertyValue(RowSelector.AccessibleNamePropertyKey)))
					return;

				this.SetPropertyValue( RowSelector.AccessibleNamePropertyKey, value);
			}
		}

		/// <summary>
		/// Built from the runtime type name, so a subclass gets a name derived from its own type
		/// without overriding this.
		/// </summary>
		protected virtual string DefaultAccessibleName
    {
      get
      {
				return GridElement.GenerateAccessibleName( this.GetType().Name );
      }
    }

    public void ResetAccessibleName()
    {
      if( this.IsPropertyDefined( RowSelector.AccessibleNamePropertyKey ) )
      {
        this.RemovePropertyValue( RowSelector.AccessibleNamePropertyKey );
      }
    }

    internal bool ShouldSerializeAccessibleName()
    {
      return this.IsPropertyDefined( RowSelector.AccessibleNamePropertyKey );
    }

    #endregion AccessibleName Property

    #endregion //Public Properties

    #region Public Events

    /// <summary>
    /// Raised through OnQueryAccessibilityHelp when an accessibility client asks for help on this
    /// element.
    /// </summary>
    [Category( "Behavior" )]
    [Description( "Raised when an Accessibility client invokes help for that element" )]
    public event QueryAccessibilityHelpEventHandler QueryAccessibilityHelp
    {
      add
      {
        this.AddHandler( RowSelector.QueryAccessibilityHelpEventKey, value );
      }
      remove
      {
        this.RemoveHandler( RowSelector.QueryAccessibilityHelpEventKey, value );
      }
    }

    #endregion Public Events

    #region Protected Methods

		protected internal virtual void OnQueryAccessibilityHelp( QueryAccessibilityHelpEventArgs e )
		{
			this.RaiseEvent( RowSelector.QueryAccessibilityHelpEventKey, e );
		}

    /// <summary>
    /// Supplies the object that represents this selector to accessibility clients. The attribute
    /// requires overriding code to carry the strong-name identity given in it.
    /// </summary>
    [StrongNameIdentityPermission(SecurityAction.InheritanceDemand, PublicKey="002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2")]
		internal override GridElementAccessibleObject CreateAccessibilityInstance()
    {
      return new RowSelectorAccessibleObject( this );
    }

    #endregion Protected Methods

    #region Internal Methods

    /// <summary>
    /// Shows errorDescription as a tooltip on the grid control for CellRow rows, and removes it in
    /// every other case: no handle, no parent grid, empty text, the RowSelectorToolTip flag off,
    /// or, when checkMouse is true, the pointer outside the selector's visible rectangle. Rows that
    /// are not CellRow are left untouched. OnMouseEnter calls it with checkMouse false, and
    /// OnMouseLeave passes an empty string to clear the tip.
    /// </summary>
    internal void SetErrorToolTips( string errorDescription, bool checkMouse )
    {
      CellRow cellRow = this.Row as CellRow;

      if( cellRow != null )
      {
        GridControl gridControl = this.GridControl;
        DetailGrid detailGrid = this.ParentGrid;

        if( gridControl != null && gridControl.IsHandleCreated
         && detailGrid != null )
        {
          if( errorDescription != string.Empty
          && ( gridControl.ErrorBehaviors & ErrorBehaviors.RowSelectorToolTip ) != 0 )
          {
            // MousePosition is in screen coordinates, so it is converted with PointToClient before
            // the visible-rectangle test.
            if( !checkMouse || gridControl.PaintManager.GetVisualElementVisibleRectangle( this ).Contains( this.PointToClient( Control.MousePosition ) ) )
            {
              ToolTip toolTip;

              // One ToolTip per selector is created lazily and kept in the property store until
              // RemoveErrorToolTips disposes of it.
              if( this.IsPropertyDefined( RowSelector.ToolTipPropertyKey ) )
              {
                toolTip = this.GetPropertyValue( RowSelector.ToolTipPropertyKey ) as ToolTip;
              }
              else
              {
                toolTip = new ToolTip();
                // The tip appears after 80 ms, and ShowAlways lets it show while the owning form
                // is inactive.
                toolTip.InitialDelay = 80;
                toolTip.AutoPopDelay = 0;
                toolTip.ShowAlways = true;
                this.SetPropertyValue( RowSelector.ToolTipPropertyKey, toolTip );
              }

              // The tip is attached to the grid control, because this element is not a Control. It
              // is set again only when the text differs, so repeated calls with the same error do
              // not reassign it.
              string currentToolTip = toolTip.GetToolTip( gridControl );
              if( currentToolTip != errorDescription )
              {
                toolTip.SetToolTip( gridControl, errorDescription );
              }

              // Returning here skips the removal below; every failed condition falls through to
              // RemoveErrorToolTips.
              return;
            }
          }

          this.RemoveErrorToolTips();
        }
        else
        {
          this.RemoveErrorToolTips();
        }
      }
    }

    [StrongNameIdentityPermission(SecurityAction.InheritanceDemand, PublicKey="002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2")]
    internal override bool GetPaintable()
		{
      // A selector paints only when both its row and the base element are paintable, so a row that
      // cannot paint also hides its header.
      return this.Row.GetPaintable() && base.GetPaintable();
		}

		/// <summary>
		/// Decides whether the error image replaces the state image. With RowSelectorIcon set, the
		/// icon shows once ErrorBlinkingRemaining is 0; with RowSelectorBlink set, it shows while
		/// the count is odd. Example with only Blink set: counts 5, 4, 3 give shown, hidden, shown.
		/// A row without error text, or a selector outside a grid or detail grid, never gets the
		/// icon.
		/// </summary>
		private bool HaveToPaintErrorIcon()
		{
			GridControl gridControl = this.GridControl;

			if( gridControl != null )
			{
				ErrorBehaviors errorBehaviors = gridControl.ErrorBehaviors;

				// With neither flag set, errors never replace the row's image.
				if( ( errorBehaviors & ( ErrorBehaviors.RowSelectorBlink | ErrorBehaviors.RowSelectorIcon ) ) != 0 )
				{
					CellRow cellRow = this.m_row as CellRow;
					if( ( cellRow != null )
					 && ( cellRow.ErrorDescription != string.Empty ) )
					{
						int blinkingRemaining = this.ErrorBlinkingRemaining;

						if( ( ( ( errorBehaviors & ErrorBehaviors.RowSelectorIcon ) != 0 ) && ( blinkingRemaining == 0 ) )
						 || ( ( ( errorBehaviors & ErrorBehaviors.RowSelectorBlink ) != 0 ) && ( blinkingRemaining % 2 == 1 ) ) )
						{
							DetailGrid detailGrid = this.ParentGrid;
							if( detailGrid != null )
							{
								return true;
							}
						}
					}
				}
			}

			return false;
		}

    /// <summary>
    /// Clears the tip text, disposes of the ToolTip and removes its entry, so the next
    /// SetErrorToolTips call builds a fresh one.
    /// </summary>
    private void RemoveErrorToolTips()
    {
      if( this.IsPropertyDefined( RowSelector.ToolTipPropertyKey ) )
      {
        ToolTip toolTip = this.GetPropertyValue( RowSelector.ToolTipPropertyKey ) as ToolTip;

        toolTip.RemoveAll();
        toolTip.Dispose();

        this.RemovePropertyValue( RowSelector.ToolTipPropertyKey );
      }
    }

    #endregion

    #region Internal Properties

    /// <summary>
    /// Height that the drag or double-click has clamped to the row's limits. OnMouseUp writes it to
    /// the row, which keeps its old height during the drag. Like the other drag values, 0 means
    /// absent and is removed from the store.
    /// </summary>
    private int ValidResizedHeight
    {
      get
      {
        if( this.IsPropertyDefined( RowSelector.ValidResizedHeightPropertyKey ) )
          return ( int )GetPropertyValue( RowSelector.ValidResizedHeightPropertyKey );

        return 0;
      }
      set
      {
        if( value == 0 )
        {
          RemovePropertyValue( RowSelector.ValidResizedHeightPropertyKey );
          return;
        }

        SetPropertyValue( RowSelector.ValidResizedHeightPropertyKey, value );
      }
    }

    /// <summary>
    /// Grid Y of the edge grabbed at mouse down; SetResizingRowHeightToMousePosition measures
    /// pointer movement from it.
    /// </summary>
    private int StartingLineForResizing
    {
      get
      {
        if( this.IsPropertyDefined( RowSelector.StartingLineForResizingPropertyKey ) )
          return ( int )GetPropertyValue( RowSelector.StartingLineForResizingPropertyKey );

        return 0;
      }
      set
      {
        if( value == 0 )
        {
          RemovePropertyValue( RowSelector.StartingLineForResizingPropertyKey );
          return;
        }

        SetPropertyValue( RowSelector.StartingLineForResizingPropertyKey, value );
      }
    }

    /// <summary>
    /// True between a qualifying left-button press and the next mouse up or leave; painting uses it
    /// for the pressed look. A false value is never kept, so the presence of an entry means true.
    /// </summary>
    private bool IsMouseDown
    {
      get
      {
        return ( this.IsPropertyDefined( RowSelector.IsMouseDownPropertyKey ) ) && ( ( bool )GetPropertyValue( RowSelector.IsMouseDownPropertyKey ) );
      }
      set
      {
        if( value == false )
        {
          RemovePropertyValue( RowSelector.IsMouseDownPropertyKey );
          return;
        }

        SetPropertyValue( RowSelector.IsMouseDownPropertyKey, value );
      }
    }

    /// <summary>
    /// Offset from the pointer to the grabbed edge at mouse down. It is added to every later
    /// pointer Y so the drawn line stays on the edge instead of jumping to the pointer. It is 0
    /// when the edge lies outside the visible rectangle.
    /// </summary>
    private int LineDifferenceAfterResizing
    {
      get
      {
        if( this.IsPropertyDefined( RowSelector.LineDifferenceAfterResizingPropertyKey ) )
          return ( int )GetPropertyValue( RowSelector.LineDifferenceAfterResizingPropertyKey );

        return 0;
      }
      set
      {
        if( value == 0 )
        {
          RemovePropertyValue( RowSelector.LineDifferenceAfterResizingPropertyKey );
          return;
        }

        SetPropertyValue( RowSelector.LineDifferenceAfterResizingPropertyKey, value );
      }
    }

    /// <summary>
    /// Read by HaveToPaintErrorIcon, whose odd/even test drives the blinking; this class only reads
    /// it.
    /// </summary>
    internal int ErrorBlinkingRemaining
    {
      get
      {
        if( this.IsPropertyDefined( RowSelector.ErrorBlinkingRemainingPropertyKey ) )
          return ( int )GetPropertyValue( RowSelector.ErrorBlinkingRemainingPropertyKey );

        return 0;
      }
      set
      {
        if( value == 0 )
        {
          RemovePropertyValue( RowSelector.ErrorBlinkingRemainingPropertyKey );
          return;
        }

        SetPropertyValue( RowSelector.ErrorBlinkingRemainingPropertyKey, value );
      }
    }
    #endregion

    #region GridElement Members

    /// <summary>
    /// Scrolls the owning row into view first, then the row selector pane, then the element itself.
    /// It throws when the selector has no row or no grid control, and it is sealed, so subclasses
    /// keep this order.
    /// </summary>
    public sealed override void BringIntoView()
    {
      GridControl gridControl = this.GridControl;

      if( ( m_row == null ) || ( gridControl == null ) )
        throw new InvalidOperationException( "An attempt was made to bring into view a RowSelector that does not belong to a grid." );

      m_row.BringIntoView();
      gridControl.RowSelectorPane.BringIntoView();

      MakeVisible();
    }

    /// <summary>
    /// A new Borders built from 0 is returned on each call. The classic edges are drawn by hand in
    /// PaintBackground instead.
    /// </summary>
    public override Borders Borders
    {
      get
      {
        return new Borders( 0 );
      }
    }

    /// <summary>
    /// Ambient values resolve through the RowSelectorPane of the row's grid control. This is null
    /// without a row or a grid, which leaves ambient lookups without a parent.
    /// </summary>
    public override GridElement AmbientParent
    {
      get
      {
        GridControl gridControl = null;
        if( m_row != null )
          gridControl = m_row.GridControl;

        if( gridControl == null )
          return null;

        return gridControl.RowSelectorPane;
      }
    }

    public sealed override DetailGrid ParentGrid
    {
      get
      {
        if( m_row != null )
          return m_row.ParentGrid;

        return null;
      }
    }
    
    /// <summary>
    /// When the pane paints a background image or a gradient, each selector reports Transparent, so
    /// the pane's background is not covered row by row.
    /// </summary>
    protected override Color AmbientBackColor
    {
      get
      {
        RowSelectorPane rowSelectorPane = this.GridControl.RowSelectorPane;
        
        if( ( rowSelectorPane.BackgroundImage != null ) || ( rowSelectorPane.GetGradientMapCore().GradientStops.Count > 0 ) )
          return Color.Transparent;

        return base.AmbientBackColor;
      }
    }

    #endregion GridElement Members

    #region Protected Methods

    /// <summary>
    /// After the visibility change, the parent grid recomputes its rectangles so its layout matches
    /// the new state.
    /// </summary>
    protected sealed override void SetVisibleCore( GridElement.AmbientBool visible )
    {
      base.SetVisibleCore( visible );

      DetailGrid parentGrid = this.ParentGrid;

      if( null != parentGrid )
      {
        parentGrid.UpdateRectangles();
      }
    }

		/// <summary>
		/// Acts only for a plain left press with no other button held, on a selector attached to a
		/// row in a grid that has a pane. SetRowState runs first, so a press on an edge is
		/// recognised even if no hover move came before it. Idle begins selection and ResizerReady
		/// begins a drag. base.OnMouseDown and Invalidate run in finally, so they happen even when
		/// selection or resizing throws.
		/// </summary>
		protected internal override void OnMouseDown( System.Windows.Forms.MouseEventArgs e )
		{
			GridControl gridControl = this.GridControl;

			try
			{
				if( ( m_row != null )
				 && ( gridControl != null )
				 && ( gridControl.RowSelectorPane != null )
				 && ( e.Button == MouseButtons.Left )
				 && ( ( Control.MouseButtons & ~MouseButtons.Left ) == 0 ) )
				{
					this.Capture = true;
					this.IsMouseDown = true;

					this.SetRowState( this.ClientPointToGrid( new System.Drawing.Point( e.X, e.Y ) ) );

					switch( this.MouseState )
					{
						case RowSelectorMouseState.Idle:
							// The state is set before SelectWithMouse, so any SetRowState call
							// during the selection returns early.
							this.SetMouseState( RowSelectorMouseState.SelectingRows );

							// Selection is skipped when the grid could take focus but the focus
							// attempt made on this press failed. Example: CanFocus and CanSelect
							// true with MouseDownFocusSucceeded false gives focusFailed true and
							// no selection.
							bool focusFailed = ( gridControl.CanFocus && gridControl.CanSelect )
							  && !gridControl.MouseDownFocusSucceeded;

							if( !focusFailed )
							{
								// SelectWithMouse receives screen coordinates.
								Point pt = this.PointToScreen( new Point( e.X, e.Y ) );

								gridControl.RootGrid.SelectWithMouse( m_row, e.Button, pt,
								  gridControl.MouseDownFocusSucceeded );
							}
							break;

						case RowSelectorMouseState.ResizerReady:
							Row rowToResize = gridControl.RowSelectorPane.RowToResize;

							if( rowToResize != null )
							{
								// Seeds ValidResizedHeight with the row's current height before
								// the first tracking step recomputes it.
								this.ValidResizedHeight = rowToResize.Height;

								this.SetMouseState( RowSelectorMouseState.ResizingRow );
								Cursor.Current = Cursors.HSplit;
								this.Capture = true;

								Point mousePoint = this.ClientPointToGrid( new System.Drawing.Point( e.X, e.Y ) );
								Rectangle rowSelectorBounds = this.Bounds;
								Rectangle visibleRectangle = this.ClientRectangleToGrid( gridControl.PaintManager.GetRowSelectorVisibleRectangle( this ) );

								// Fixed footer rows grow upward: dragging their top edge changes
								// their own height, and SetResizingRowHeightToMousePosition
								// reverses the sign of the change.
								bool isFixed = ( rowToResize.ContainingList.ListType == StructuredListType.FixedFooter );

								int visibleBottom = Math.Min( rowSelectorBounds.Bottom - 1, visibleRectangle.Bottom - 1 );
								// This is the same bottom-band test as in SetRowState: a press
								// within MouseMoveThreshold pixels of the visible bottom grabs the
								// bottom edge, otherwise the top edge. Example: a fully visible
								// row with bounds bottom 120 gives visibleBottom 119, so Y 117 to
								// 119 grabs the line at 119 with an offset of 119 - Y.
								if( mousePoint.Y > visibleBottom - RowSelector.MouseMoveThreshold )
								{
									int startingLine = rowSelectorBounds.Bottom - 1;
									this.StartingLineForResizing = startingLine;

									// If the row's last line lies below the visible area, the
									// offset is 0 and the line follows the pointer directly.
									if( rowSelectorBounds.Bottom - 1 > visibleBottom )
										this.LineDifferenceAfterResizing = 0;
									else
										this.LineDifferenceAfterResizing = startingLine - mousePoint.Y;
								}
								else
								{
									// For a scrolling row, the top edge is the bottom line of the
									// row above, at Top - 1; for a fixed footer row, it is this
									// row's own top line.
									int startingLine = isFixed ? rowSelectorBounds.Top : rowSelectorBounds.Top - 1;
									this.StartingLineForResizing = startingLine;

									// If the top edge is above the visible area, the offset is 0
									// and the line follows the pointer directly.
									if( rowSelectorBounds.Top < visibleRectangle.Top )
										this.LineDifferenceAfterResizing = 0;
									else
										this.LineDifferenceAfterResizing = startingLine - mousePoint.Y;
								}

								// Draws the first resize line and refreshes ValidResizedHeight
								// right away, without waiting for the first move.
								this.SetResizingRowHeightToMousePosition( mousePoint );
							}
							break;
					}
				}
			}
			finally
			{

				base.OnMouseDown( e );

				// We need to refresh the screen.
				this.Invalidate();
			}
		}

		/// <summary>
		/// Ends any interaction. A left release during ResizingRow writes ValidResizedHeight to the
		/// pane's RowToResize; then the line is redrawn with -1, capture is released, the state
		/// becomes Idle and the pane's RowToResize is cleared. IsMouseDown is reset even outside a
		/// grid.
		/// </summary>
		protected internal override void OnMouseUp( System.Windows.Forms.MouseEventArgs e )
		{
			try
			{
				GridControl gridControl = this.GridControl;

				this.IsMouseDown = false;

				if( gridControl != null )
				{
					if( e.Button == MouseButtons.Left )
					{
						if( this.MouseState == RowSelectorMouseState.ResizingRow )
						{
							if( gridControl.RowSelectorPane.RowToResize != null )
								gridControl.RowSelectorPane.RowToResize.Height = this.ValidResizedHeight;
						}
					}

					this.PaintResizingLine( -1 );

					this.Capture = false;

					this.SetMouseState( RowSelectorMouseState.Idle );
					gridControl.RowSelectorPane.RowToResize = null;

					// Only when every button is released does it re-run SetRowState, so the cursor
					// and the ResizerReady state match the pointer's new place. For example, a
					// release right on an edge re-arms resizing.
					if( Control.MouseButtons == MouseButtons.None )
					{
						this.SetRowState( this.ClientPointToGrid( new System.Drawing.Point( e.X, e.Y ) ) );
					}
				}
			}
			finally
			{
				base.OnMouseUp( e );
				this.Invalidate();
			}
		}

    /// <summary>
    /// Passes checkMouse false, since entering already places the pointer over the selector.
    /// </summary>
    protected internal override void OnMouseEnter( System.EventArgs e )
    {
			try
			{
				CellRow row = this.m_row as CellRow;

				if( row != null )
				{
					this.SetErrorToolTips( row.ErrorDescription, false );
				}
			}
			finally
			{
				base.OnMouseEnter( e );
				this.Invalidate();
			}
		}

		/// <summary>
		/// Hover moves with no button held re-evaluate the resize bands, and during ResizingRow
		/// each move updates the line and the pending height. Moves in SelectingRows, and hover
		/// moves with a button held, change nothing here.
		/// </summary>
		protected internal override void OnMouseMove( System.Windows.Forms.MouseEventArgs e )
		{
			try
			{
				Point mousePoint = this.ClientPointToGrid( new System.Drawing.Point( e.X, e.Y ) );
				GridControl gridControl = this.GridControl;

				if( gridControl != null )
				{
					switch( this.MouseState )
					{
						case RowSelectorMouseState.Idle:
						case RowSelectorMouseState.ResizerReady:
							if( e.Button == MouseButtons.None )
							{
								this.SetRowState( mousePoint );
							}
							break;

						case RowSelectorMouseState.ResizingRow:
							{
								// Checked on each move because the pane's RowToResize is shared
								// and is cleared in OnMouseUp.
								if( gridControl.RowSelectorPane.RowToResize != null )
								{
									this.SetResizingRowHeightToMousePosition( mousePoint );
								}

								break;
							}
					}
				}
			}
			finally
			{
				base.OnMouseMove( e );
			}
		}

		/// <summary>
		/// Leaving abandons any drag: every drag value is cleared without writing the height, and
		/// an empty description removes the error tooltip. The nested finally keeps
		/// base.OnMouseLeave and Invalidate running even if removing the tooltip throws.
		/// </summary>
		protected internal override void OnMouseLeave( System.EventArgs e )
		{
			try
			{
				this.IsMouseDown = false;
				this.SetMouseState( RowSelectorMouseState.Idle );
				this.LineDifferenceAfterResizing = 0;
				this.StartingLineForResizing = 0;
				this.ValidResizedHeight = 0;
			}
			finally
			{

				try
				{
					this.SetErrorToolTips( "", false );
				}
				finally
				{
					base.OnMouseLeave( e );

					// We need to refresh the screen.
					this.Invalidate();
				}
			}
		}
		/// <summary>
		/// On an armed resize band, a double-click auto-fits the pending height to the row's
		/// content; elsewhere it forwards a selection with the focus flag false. The fitted value
		/// is only stored in ValidResizedHeight; the row itself changes when OnMouseUp sees the
		/// ResizingRow state.
		/// </summary>
		protected internal override void OnDoubleClick( System.EventArgs e )
		{
			try
			{
				GridControl gridControl = this.GridControl;

				if( gridControl == null )
					return;

				Row rowToResize = gridControl.RowSelectorPane.RowToResize;
				RowSelectorMouseState currentMouseState = this.MouseState;

				if( gridControl.RowSelectorPane.AllowRowResize && ( rowToResize != null ) && ( ( currentMouseState == RowSelectorMouseState.ResizerReady ) || ( currentMouseState == RowSelectorMouseState.ResizingRow ) ) )
				{
					// The paint manager's Graphics is used for measuring and handed back in
					// finally, which also replaces the wait cursor with the default one.
					Graphics graphics = gridControl.PaintManager.GetGraphics();
					Cursor.Current = Cursors.WaitCursor;

					try
					{
						Borders borders = rowToResize.Borders;

						// The height of the cell will now be set depending
						// on the range its fitted to.
						int newResizedHeight = rowToResize.GetFittedDisplayHeight( AutoHeightMode.AllContent, graphics, false ) + ( borders.Top + borders.Bottom );

						// Fitted content height plus the top and bottom borders, clamped to
						// max(MinHeight, 4) and to MaxHeight unless it is -1. Example: content 30
						// with 1-pixel borders gives 32, which becomes 25 under MaxHeight 25;
						// content 1 with no borders becomes 4.
						int defaultMin = Math.Max( rowToResize.MinHeight, RowSelector.ResizeRowMinHeight );

						int defaultMax = rowToResize.MaxHeight;

						if( ( newResizedHeight < defaultMin ) )
						{
							this.ValidResizedHeight = defaultMin;
						}
						else if( ( defaultMax != -1 ) && ( newResizedHeight > defaultMax ) )
						{
							this.ValidResizedHeight = defaultMax;
						}
						else
						{
							this.ValidResizedHeight = newResizedHeight;
						}
					}
					finally
					{
						gridControl.PaintManager.ReleaseGraphics();
						Cursor.Current = Cursors.Default;
					}
				}
				else
				{
					System.Windows.Forms.MouseEventArgs mouseEventArgs = e as System.Windows.Forms.MouseEventArgs;
					// The point is converted to screen coordinates, as in OnMouseDown.
					Point pt = this.PointToScreen( new Point( mouseEventArgs.X, mouseEventArgs.Y ) );

					gridControl.RootGrid.SelectWithMouse( this.Row, mouseEventArgs.Button,
					  pt, false );
				}
			}
			finally
			{
				base.OnDoubleClick( e );
			}
		}

    /// <summary>
    /// Builds a RowHeaderUIState from bit flags and paints either hand-drawn classic edges, when
    /// the style overrides the UI style, or the current theme's row header. e.GridControl may be
    /// null, in which case the selector's own grid is used; outside any grid nothing is painted.
    /// </summary>
    protected internal override void PaintBackground( GridPaintEventArgs e )
    {
      StatelessVisualGridElementStyle displayStyle = e.DisplayVisualStyle;

			Graphics graphics = e.Graphics;
	    int buttonState = 0;

	    Rectangle checkBoxRect = Rectangle.Empty;

	    GridControl gridControl = e.GridControl;
	    Color backColor = displayStyle.BackColor;

	    if( gridControl == null )
	    {
		    gridControl = this.GridControl;

		    if( gridControl == null )
					return;
	    }

			// Fixed footer rows are marked Alone and Last, which the classic branch draws as a
			// dark top line with a light line below it.
			if( gridControl.FixedFooterRows.Contains( this.m_row ) )
			{
				buttonState = buttonState | ( int )( Xceed.UI.RowHeaderUIState.Alone | Xceed.UI.RowHeaderUIState.Last );
			}

	    // Pressed and hot looks are skipped when printing, since both read the live pointer and
	    // buttons.
	    if( !e.Printing )
	    {
		    if( e.ClientRectangle.Contains( this.PointToClient( Cursor.Position ) ) )
		    {
					// Down needs IsMouseDown, the left button still held and no resize drag; Hot
					// needs no button held and HotTracking on. Example: hovering with HotTracking
					// false draws the plain state.
					if( this.IsMouseDown && ( Control.MouseButtons == MouseButtons.Left ) && ( this.MouseState != RowSelectorMouseState.ResizingRow ) )
						buttonState |= ( int )Xceed.UI.RowHeaderUIState.Down;
					else if( ( Control.MouseButtons == MouseButtons.None ) && ( this.HotTracking ) )
						buttonState |= ( int )Xceed.UI.RowHeaderUIState.Hot;
		    }
	    }

			Rectangle displayRectangle = e.DisplayRectangle;
			Xceed.UI.RowHeaderUIState rowHeaderUiState = new Xceed.UI.RowHeaderUIState( buttonState );

			if( displayStyle.OverrideUIStyle )
			{
				base.PaintBackground( e );

				ThemeCache.WindowsClassic.CalculateRowHeaderRectangle( displayRectangle, rowHeaderUiState, ( gridControl.RightToLeft == RightToLeft.Yes ), 8, out checkBoxRect );

				// Edge colours keep the back colour's alpha but are made opaque when it is 0, so a
				// Transparent back colour from AmbientBackColor still gets visible edges.
				Color lightColor = Color.FromArgb( backColor.A, System.Windows.Forms.ControlPaint.LightLight( backColor ) );
				if( lightColor.A == 0 )
					lightColor = Color.FromArgb( 255, lightColor );

				Color darkColor = Color.FromArgb( backColor.A, System.Windows.Forms.ControlPaint.Dark( backColor ) );
				if( darkColor.A == 0 )
					darkColor = Color.FromArgb( 255, darkColor );

				// point0 is bottom-left, point1 top-left, point2 top-right and point3
				// bottom-right, each on the last pixel row or column inside the display rectangle.
				Point point0 = new Point( displayRectangle.X, displayRectangle.Y + displayRectangle.Height - 1 );
				Point point1 = new Point( displayRectangle.X, displayRectangle.Y );
				Point point2 = new Point( displayRectangle.X + displayRectangle.Width - 1, displayRectangle.Y );
				Point point3 = new Point( displayRectangle.X + displayRectangle.Width - 1, displayRectangle.Y + displayRectangle.Height - 1 );

				// Pressed: only the dark right edge is drawn.
				if( rowHeaderUiState.IsDown )
				{
					DrawTool.DrawSolidColorLines( graphics, point2, point3, darkColor );
				}
				else if( rowHeaderUiState.IsAlone && rowHeaderUiState.IsLast )
				{
					DrawTool.DrawSolidColorLines( graphics, point0, point1, lightColor );
					DrawTool.DrawSolidColorLines( graphics, point2, point3, darkColor );

					// The top line is shortened by 2 pixels on the left and 3 on the right so it
					// stays off the side edges; for X 0 and width 20, it runs from 2 to 16.
					point1.X += 2;
					point2.X -= 3;
					DrawTool.DrawSolidColorLines( graphics, point1, point2, darkColor );

					// A light line one pixel below the dark top line, from X+2 to X+W-4, completes
					// the Alone/Last look.
					point0.X = displayRectangle.X + 2;
					point0.Y = displayRectangle.Y + 1;
					point3.X = displayRectangle.X + displayRectangle.Width - 4;
					point3.Y = displayRectangle.Y + 1;
					DrawTool.DrawSolidColorLines( graphics, point0, point3, lightColor );
				}
				else
				{
					// Normal state: light left and top edges and dark right and bottom edges, with
					// each horizontal line inset as above.
					DrawTool.DrawSolidColorLines( graphics, point0, point1, lightColor );
					DrawTool.DrawSolidColorLines( graphics, point2, point3, darkColor );

					point1.X += 2;
					point2.X -= 3;
					DrawTool.DrawSolidColorLines( graphics, point1, point2, lightColor );

					point0.X += 2;
					point3.X -= 3;
					DrawTool.DrawSolidColorLines( graphics, point0, point3, darkColor );
				}
			}
			else
			{
				// Themed branch: the theme paints the whole header, including the style's back
				// colour and background image, and base.PaintBackground is not called.
				Theme.CalculateRowHeaderRectangle( displayRectangle, rowHeaderUiState, this.GridControl.RightToLeft == RightToLeft.Yes, 8, out checkBoxRect );

				Theme.PaintRowHeader( e.Graphics, displayRectangle, rowHeaderUiState, displayStyle.ForeColor, backColor, displayStyle.BackgroundImage, displayStyle.BackgroundImageAlignment, ( Xceed.UI.ImageStyle )displayStyle.BackgroundImageStyle, 1, checkBoxRect );
			}
    }
    /// <summary>
    /// Base hot-state painting runs only for the override style, or when the theme name contains
    /// "Classic" after its first character. Other themes show hover through the Hot flag set in
    /// PaintBackground.
    /// </summary>
    protected internal override void PaintHotState( GridPaintEventArgs e)
    {
      if( e.DisplayVisualStyle.OverrideUIStyle || Theme.Name.IndexOf( "Classic" ) > 0 )
        base.PaintHotState( e );
    }
    /// <summary>
    /// Chooses one image by priority: error first; then current (edit or insert icon for insertion
    /// rows, edit or current icon for others); then a non-current insertion row; then selected;
    /// otherwise DefaultImageIndex. Example: a current CellRow being edited, with EditImageIndex
    /// -2, draws the embedded edition icon.
    /// </summary>
    protected internal override void PaintForeground( GridPaintEventArgs e )
    {
      Graphics graphics = e.Graphics;
      
      Rectangle displayRectangle = e.DisplayRectangle;

      // While pressed, and not dragging a resize, the image shifts one pixel down and right to
      // match the Down background.
      if( this.IsMouseDown && this.MouseState != RowSelectorMouseState.ResizingRow )
        displayRectangle.Offset( 1, 1 );


      int imageIndex = this.DefaultImageIndex;
      string systemImageName = string.Empty;

      bool haveToPaintErrorIcon = this.HaveToPaintErrorIcon();

      if( haveToPaintErrorIcon )
      {
        // show ErrorIcon if the row contains is in error.
        imageIndex = this.ErrorImageIndex;
      }
      else if( m_row.IsCurrent )
      {
        InsertionRow insertionRow = m_row as InsertionRow;

        if( insertionRow != null )
        {
          if( insertionRow.IsBeingEdited )
          {
            // show EditIcon if the insertionRow is being edited.
            imageIndex = this.EditImageIndex;
            systemImageName = "Xceed.Grid.Bitmaps.Edition.ico";
          }
          else
          {
            // show InsertIcon if insertionRow is current
            imageIndex = this.InsertImageIndex;
            systemImageName = "Xceed.Grid.Bitmaps.Insertion.ico";
          }
        }
        else
        {
          CellRow cellRow = m_row as CellRow;
          if( cellRow != null )
          {
            if( cellRow.IsBeingEdited )
            {
              // show EditIcon if the cellRow is being edited.
              imageIndex = this.EditImageIndex;
              systemImageName = "Xceed.Grid.Bitmaps.Edition.ico";
            }
            else
            {
              // show CurrentIcon if cellRow is current
              imageIndex = this.CurrentImageIndex;
              systemImageName = "Xceed.Grid.Bitmaps.Current.ico";
            }
          }
          else
          {
            // show CurrentIcon for non CellRow rows that are current.
            imageIndex = this.CurrentImageIndex;
            systemImageName = "Xceed.Grid.Bitmaps.Current.ico";
          }
        }
      }
      else if( m_row is InsertionRow)
      {
        // show InsertIcon if the insertionRow is not current
        imageIndex = this.InsertImageIndex;
        systemImageName = "Xceed.Grid.Bitmaps.Insertion.ico";
      }
      else if( m_row.IsSelected )
      {
        // show SelectedIcon if the row is selected
        imageIndex = this.SelectedImageIndex;
      }

      // -1 means that no image should be painted
      if( imageIndex == -1 )
        return;

      // -2 means that the default image should be painted
      if( imageIndex == -2 )
      {
        // Built-in path: the error case uses the root grid's default error image, and other states
        // load the named icon resource from this assembly. Selected and default rows have no
        // resource name, so -2 draws nothing for them.
        bool systemImage = false;
        System.Drawing.Image errorImage = null;

        if( haveToPaintErrorIcon )
        {
          GridControl gridControl = e.GridControl;

          if( gridControl == null )
          {
            gridControl = this.GridControl;
            if( gridControl == null )
              return;
          }

          errorImage = gridControl.RootGrid.GetDefaultErrorImage();
        }

        Stream stream = null;
        try
        {
          // If the grid supplies no default error image, nothing is drawn, since the error case
          // sets no resource name.
          if( ( errorImage == null ) && ( systemImageName != string.Empty ) )
          {
            stream = RowSelectorType.Assembly.GetManifestResourceStream( systemImageName );

            if( stream != null )
            {
              systemImage = true;
              errorImage = System.Drawing.Image.FromStream( stream );
            }
          }

          if( errorImage != null )
          {
            StatelessVisualGridElementStyle displayStyle = e.DisplayVisualStyle;
            DrawTool.DrawImage( e.Graphics, displayRectangle, errorImage, displayStyle.BackgroundImageAlignment, ( Xceed.Utils.Drawing.ImageStyle )displayStyle.BackgroundImageStyle, true, 1 );

            // Only an image decoded here is disposed of; the grid's default error image is not
            // disposed of here.
            if( systemImage )
            {
              errorImage.Dispose();
            }
          }
        }
        finally
        {
          // The stream is closed only after drawing, because Image.FromStream needs the stream
          // open for the life of the image.
          if( stream != null )
            stream.Close();
        }

        return;
      }

      // paint image for selected states.
      ImageList imageList = this.ImageList;
      if( imageList != null )
      {
        ImageList.ImageCollection images = imageList.Images;
        int imageCount = images.Count;

        // An empty list or an out-of-range index, including negatives other than -1 and -2, draws
        // nothing.
        if( ( imageCount > 0 ) && ( imageIndex >= 0 ) && ( imageIndex < imageCount ) )
        {
          System.Drawing.Image bitmap = images[ imageIndex ];

          if( bitmap != null )
          {
            StatelessVisualGridElementStyle displayStyle = e.DisplayVisualStyle;
            DrawTool.DrawImage( e.Graphics, displayRectangle, bitmap, displayStyle.BackgroundImageAlignment, ( Xceed.Utils.Drawing.ImageStyle )displayStyle.BackgroundImageStyle, true, 1 );
          }
        }
      }
    }

    #endregion

		#region Private Methods

		/// <summary>
		/// Turns a pointer Y into a pending height for the pane's RowToResize, measured from the
		/// row's height at drag start, since the row does not change until mouse up. The Y is
		/// shifted by LineDifferenceAfterResizing onto the grabbed edge, the height is clamped, and
		/// the line is drawn where the clamped edge lies. Example: height 20, start 119, offset 2
		/// and pointer 127 give edge 129 and height 30; under MaxHeight 25, the height becomes 25
		/// and the line is drawn at 124.
		/// </summary>
		private void SetResizingRowHeightToMousePosition( Point mousePoint )
		{
			Row rowToResize = this.GridControl.RowSelectorPane.RowToResize;

			int resizedMousePointY = mousePoint.Y + this.LineDifferenceAfterResizing;
			int newResizedHeightAtVirtualMousePosition = rowToResize.Height;
			bool isFixed = ( rowToResize.ContainingList.ListType == StructuredListType.FixedFooter );

			if( isFixed )
			{
        // Fixed footer rows grow as the edge moves up, so the change is negated: start 200 and
        // edge 190 turn a 20-pixel row into 30.
        newResizedHeightAtVirtualMousePosition = rowToResize.Height - ( resizedMousePointY - this.StartingLineForResizing );
			}
			else
			{
				newResizedHeightAtVirtualMousePosition = rowToResize.Height + ( resizedMousePointY - this.StartingLineForResizing );
			}

			int defaultMax = rowToResize.MaxHeight;
			// MaxHeight -1 is treated as having no upper limit.
			int defaultMin = Math.Max( rowToResize.MinHeight, RowSelector.ResizeRowMinHeight );
      
      if( ( newResizedHeightAtVirtualMousePosition > defaultMax ) && ( defaultMax != -1 ) )
			{
				int diffBetweenNewResizedHeightAndDefaultMax = ( newResizedHeightAtVirtualMousePosition - defaultMax );
				newResizedHeightAtVirtualMousePosition = defaultMax;

				if( isFixed )
				{
					resizedMousePointY += diffBetweenNewResizedHeightAndDefaultMax;
				}
				else
				{
					resizedMousePointY -= diffBetweenNewResizedHeightAndDefaultMax;
				}
			}
			else if( newResizedHeightAtVirtualMousePosition < defaultMin )
			{
				// Below the floor the line is pulled back as well. For example, height 20, start
				// 119 and edge 102 give 3, which is raised to 4 with the line moved to 103.
				int diffBetweenNewResizedHeightAndDefaultMin = ( defaultMin - newResizedHeightAtVirtualMousePosition );
				newResizedHeightAtVirtualMousePosition = defaultMin;

				if( isFixed )
				{
					resizedMousePointY -= diffBetweenNewResizedHeightAndDefaultMin;
				}
				else
				{
					resizedMousePointY += diffBetweenNewResizedHeightAndDefaultMin;
				}
			}

			// The pending height is stored before drawing, so OnMouseUp commits exactly the height
			// the line shows.
			this.ValidResizedHeight = newResizedHeightAtVirtualMousePosition;
			this.PaintResizingLine( resizedMousePointY );
		}

		/// <summary>
		/// Forwards the Y to the paint manager's PaintResizingLine and does nothing outside a grid
		/// or without a paint manager; OnMouseUp passes -1 once the drag ends.
		/// </summary>
		private void PaintResizingLine( int positionY )
		{
			GridControl gridControl = this.GridControl;

			if( gridControl == null )
				return;

			PaintManager paintManager = gridControl.PaintManager;

			if( paintManager == null )
				return;

			paintManager.PaintResizingLine( positionY, 1, true );
		}

		/// <summary>
		/// Arms or disarms row resizing from the pointer's grid Y while hovering or at a press, and
		/// returns at once during a drag or a selection. In the top band the target is the row
		/// above (this row for a fixed footer); in the bottom band it is this row (the next
		/// paintable row for a fixed footer).
		/// </summary>
		private void SetRowState( Point mousePoint )
		{
			// don't do anything if user is already resizing or selecting rows
			RowSelectorMouseState mouseState = this.MouseState;
			if( mouseState == RowSelectorMouseState.ResizingRow || mouseState == RowSelectorMouseState.SelectingRows )
			{
				return;
			}

			GridControl gridControl = this.GridControl;

			bool isFixed = ( m_row.ContainingList.ListType == StructuredListType.FixedFooter );

			if( gridControl.RowSelectorPane.AllowRowResize )
			{
				Rectangle rowSelectorBounds = this.Bounds;
				Row targetRow = null;
				Rectangle visibleRectangle = this.ClientRectangleToGrid( gridControl.PaintManager.GetRowSelectorVisibleRectangle( this ) );

				// The bottom band is measured from the lower of the row's last line and the
				// visible area's last line, so a clipped row arms at the visible bottom.
				int visibleBottom = Math.Min( rowSelectorBounds.Bottom - 1, visibleRectangle.Bottom - 1 );
				// Top band: Y below visible top - 1 + 3; for a visible top of 100, Y up to 101
				// arms.
				if( mousePoint.Y < visibleRectangle.Top - 1 + RowSelector.MouseMoveThreshold )
				{
					if( isFixed )
						targetRow = m_row;
					else
						targetRow = gridControl.PaintManager.GetPreviousVisibleRowFromRow( m_row );

					// MaxHeight equal to MinHeight marks a row that cannot change height, so the
					// band is not armed for it.
					if( ( targetRow != null ) && ( targetRow.MaxHeight != targetRow.MinHeight ) )
					{
						gridControl.RowSelectorPane.RowToResize = targetRow;
						this.SetMouseState( RowSelectorMouseState.ResizerReady );
						Cursor.Current = Cursors.HSplit;
						return;
					}
				}
				else if( mousePoint.Y > visibleBottom - RowSelector.MouseMoveThreshold )
				{
					if( isFixed )
					{
						// GetNextRow takes its area index by reference; starting from 0, it
						// returns the next paintable row after this fixed footer row.
						int startAreaId = 0;
						targetRow = m_row.GetNextRow( RowState.Paintable, ref startAreaId );
					}
					else
					{
						targetRow = m_row;
					}

					if( ( targetRow != null ) && ( targetRow.MaxHeight != targetRow.MinHeight ) )
					{
						gridControl.RowSelectorPane.RowToResize = targetRow;
						this.SetMouseState( RowSelectorMouseState.ResizerReady );
						Cursor.Current = Cursors.HSplit;
						return;
					}
				}
				else
				{
					// Between the bands, the pane drops any row to resize and the state returns to
					// Idle.
					gridControl.RowSelectorPane.RowToResize = null;
					this.SetMouseState( RowSelectorMouseState.Idle );
					return;
				}
			}
			else
			{
				// With AllowRowResize off, hovering never arms resizing and the state is reset to
				// Idle.
				gridControl.RowSelectorPane.RowToResize = null;
				this.SetMouseState( RowSelectorMouseState.Idle );
			}
		}

		#endregion
	}
}
