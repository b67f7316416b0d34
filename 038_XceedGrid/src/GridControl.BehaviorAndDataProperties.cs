/*
 * Exposes the grid's behavior, data and layout settings as designer-visible properties. Most of
 * them only forward to the root grid in m_rootGrid, along with their Reset and ShouldSerialize
 * companions, so the stored value lives there and not in the control. Each setting has a change
 * event whose handlers are kept in the control's Events list under a per-event key and fired
 * through RaiseEvent by the matching On method. ScrollBars differs: it stores its value in the
 * control's own property bag, falls back to DefaultScrollBars, and recomputes the layout
 * rectangles before announcing a change. The first-visible row and column properties go to the
 * paint manager instead, and check that the element belongs to this grid and is paintable before
 * scrolling to it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.Grid.Collections;
using Xceed.UI;
using Xceed.Validation;

namespace Xceed.Grid
{
  public partial class GridControl : ThemedControl, System.ComponentModel.ISupportInitialize, ICellEditor, System.ICloneable
  {
    #region Public Properties

    /// <summary>
    /// Text is hidden from the property grid, from IntelliSense and from designer code generation.
    /// Both accessors pass straight through to the base control, so code can still read and write
    /// it at run time.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public override string Text
    {
      get
      {
        return base.Text;
      }
      set
      {
        base.Text = value;
      }
    }

    #endregion Public Properties

    #region UIVirtualizationModeChanged Event

    /// <summary>
    /// Handlers are not kept in a field. They go into the control's Events list under
    /// UIVirtualizationModeChangedEventKey, so the control needs no per-event field for handlers.
    /// </summary>
    [Description( "Raised when the value of the UIVirtualizationMode property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler UIVirtualizationModeChanged
    {
      add
      {
        this.Events.AddHandler( UIVirtualizationModeChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( UIVirtualizationModeChangedEventKey, value );
      }
    }

    /// <summary>
    /// Fires every handler registered under the same key. A derived control that overrides this
    /// must call the base method, or the registered handlers stop being raised.
    /// </summary>
    protected internal virtual void OnUIVirtualizationModeChanged( EventArgs e )
    {
      this.RaiseEvent( UIVirtualizationModeChangedEventKey, e );
    }

    #endregion UIVirtualizationModeChanged Event

    #region ClipCurrentCellSelection Property

    /// <summary>
    /// Both accessors forward to the root grid, which holds the value. This control keeps no copy,
    /// so a read after a set returns whatever the root grid stored.
    /// </summary>
    [Description( "Indicates whether the selection state of a row will be applied to the current cell." )]
    [Category( "Behavior" )]
    public bool ClipCurrentCellSelection
    {
      get
      {
        return this.m_rootGrid.ClipCurrentCellSelection;
      }
      set
      {
        this.m_rootGrid.ClipCurrentCellSelection = value;
      }
    }

    /// <summary>
    /// Computes the fallback value. With no theme the result is true. With a theme it is the
    /// negation of the theme's Vista render check, so a theme that reports true there gives false.
    /// It is virtual so a derived control can choose another default.
    /// </summary>
    protected internal virtual bool DefaultClipCurrentCellSelection
    {
      get
      {
        // A null theme cannot be asked how it renders, so the answer is fixed at true before Theme
        // is dereferenced.
        if( this.Theme == null )
          return true;

        return ( !this.Theme.GetIsThemeVisualRenderOnVista() );
      }
    }

    /// <summary>
    /// Public so that the designer's Reset command and callers can restore the default. The root
    /// grid performs the reset and decides what the restored value is.
    /// </summary>
    public void ResetClipCurrentCellSelection()
    {
      this.m_rootGrid.ResetClipCurrentCellSelection();
    }

    /// <summary>
    /// The designer finds this method by its name pattern through reflection, which is why it can
    /// stay private. Its answer is whatever the root grid reports about the value differing from
    /// its default.
    /// </summary>
    private bool ShouldSerializeClipCurrentCellSelection()
    {
      return this.m_rootGrid.ShouldSerializeClipCurrentCellSelection();
    }

    #endregion ClipCurrentCellSelection Property

    #region ClipCurrentCellSelectionChanged Event

    [Description( "Raised when the value of the ClipCurrentCellSelection property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler ClipCurrentCellSelectionChanged
    {
      add
      {
        this.Events.AddHandler( ClipCurrentCellSelectionChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( ClipCurrentCellSelectionChangedEventKey, value );
      }
    }

    /// <summary>
    /// Fires the handlers stored under ClipCurrentCellSelectionChangedEventKey. Overrides should
    /// call the base method to keep subscribers notified.
    /// </summary>
    protected internal virtual void OnClipCurrentCellSelectionChanged( EventArgs e )
    {
      this.RaiseEvent( ClipCurrentCellSelectionChangedEventKey, e );
    }

    #endregion ClipCurrentCellSelectionChanged Event

    #region HideSelection Property

    /// <summary>
    /// Stored in the root grid, like ClipCurrentCellSelection. The Default, Reset and
    /// ShouldSerialize members that follow use the same forwarding pattern.
    /// </summary>
    [Description( "Indicates whether the selected item in the grid remains highlighted when the grid loses focus." )]
    [Category( "Behavior" )]
    public bool HideSelection
    {
      get
      {
        return this.m_rootGrid.HideSelection;
      }
      set
      {
        this.m_rootGrid.HideSelection = value;
      }
    }

    /// <summary>
    /// A constant false that a derived control can override.
    /// </summary>
    protected internal virtual bool DefaultHideSelection
    {
      get
      {
        return false;
      }
    }

    public void ResetHideSelection()
    {
      this.m_rootGrid.ResetHideSelection();
    }

    /// <summary>
    /// Delegates the decision to the root grid, so this control's designer output follows the root
    /// grid's record of whether HideSelection was changed.
    /// </summary>
    private bool ShouldSerializeHideSelection()
    {
      return this.m_rootGrid.ShouldSerializeHideSelection();
    }

    #endregion HideSelection Property

    #region HideSelectionChanged Event

    [Description( "Raised when the value of the HideSelection property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler HideSelectionChanged
    {
      add
      {
        this.Events.AddHandler( HideSelectionChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( HideSelectionChangedEventKey, value );
      }
    }

    /// <summary>
    /// Fires the handlers stored under HideSelectionChangedEventKey.
    /// </summary>
    protected internal virtual void OnHideSelectionChanged( EventArgs e )
    {
      this.RaiseEvent( HideSelectionChangedEventKey, e );
    }

    #endregion HideSelectionChanged Event

    #region AllowCellNavigationation Property

    /// <summary>
    /// Forwards to the root grid, which keeps the value and applies any consequences of changing
    /// it.
    /// </summary>
    [Description( "Indicates if it is possible to navigate to each cell in the grid." )]
    [Category( "Behavior" )]
    public bool AllowCellNavigation
    {
      get
      {
        return this.m_rootGrid.AllowCellNavigation;
      }
      set
      {
        this.m_rootGrid.AllowCellNavigation = value;
      }
    }

    /// <summary>
    /// A constant true, overridable in a derived control.
    /// </summary>
    protected internal virtual bool DefaultAllowCellNavigation
    {
      get
      {
        return true;
      }
    }

    public void ResetAllowCellNavigation()
    {
      this.m_rootGrid.ResetAllowCellNavigation();
    }

    /// <summary>
    /// Private by convention: the designer locates it by name to decide whether AllowCellNavigation
    /// is written to generated code.
    /// </summary>
    private bool ShouldSerializeAllowCellNavigation()
    {
      return this.m_rootGrid.ShouldSerializeAllowCellNavigation();
    }

    #endregion AllowCellNavigationation Property

    #region AllowCellNavigationChanged Event

    [Description( "Raised when the value of the AllowCellNavigation property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler AllowCellNavigationChanged
    {
      add
      {
        this.Events.AddHandler( AllowCellNavigationChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( AllowCellNavigationChangedEventKey, value );
      }
    }

    /// <summary>
    /// Fires the handlers stored under AllowCellNavigationChangedEventKey.
    /// </summary>
    protected internal virtual void OnAllowCellNavigationChanged( EventArgs e )
    {
      this.RaiseEvent( AllowCellNavigationChangedEventKey, e );
    }

    #endregion AllowCellNavigationChanged Event

    #region AutoCreateColumns Property

    /// <summary>
    /// Hidden from the property grid and from designer code generation, so it is only set from
    /// code. It still forwards to the root grid like the other settings.
    /// </summary>
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public bool AutoCreateColumns
    {
      get
      {
        return this.m_rootGrid.AutoCreateColumns;
      }
      set
      {
        this.m_rootGrid.AutoCreateColumns = value;
      }
    }

    /// <summary>
    /// A constant true, overridable in a derived control.
    /// </summary>
    protected internal virtual bool DefaultAutoCreateColumns
    {
      get
      {
        return true;
      }
    }

    public void ResetAutoCreateColumns()
    {
      this.m_rootGrid.ResetAutoCreateColumns();
    }

    private bool ShouldSerializeAutoCreateColumns()
    {
      return this.m_rootGrid.ShouldSerializeAutoCreateColumns();
    }

    #endregion AutoCreateColumns Property

    #region AutoCreateColumnsChanged Event

    [Description( "Raised when the value of the AutoCreateColumns property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler AutoCreateColumnsChanged
    {
      add
      {
        this.Events.AddHandler( AutoCreateColumnsChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( AutoCreateColumnsChangedEventKey, value );
      }
    }

    /// <summary>
    /// Fires the handlers stored under AutoCreateColumnsChangedEventKey.
    /// </summary>
    protected internal virtual void OnAutoCreateColumnsChanged( EventArgs e )
    {
      this.RaiseEvent( AutoCreateColumnsChangedEventKey, e );
    }

    #endregion AutoCreateColumnsChanged Event

    #region Title Property

    /// <summary>
    /// The title text is stored in the root grid. The property grid offers DefaultTitle as the
    /// value to return to on reset.
    /// </summary>
    [Description( "The title of the grid in the GroupByRow." )]
    [Category( "Appearance" )]
    [ApplyToDesigner( true )]
    public string Title
    {
      get
      {
        return this.m_rootGrid.Title;
      }
      set
      {
        this.m_rootGrid.Title = value;
      }
    }

    /// <summary>
    /// Derives the default from the root grid's DataMember. With DataMember "Orders" the default
    /// title is "Orders". A null DataMember gives String.Empty, so this property never returns
    /// null.
    /// </summary>
    protected internal virtual string DefaultTitle
    {
      get
      {
        string title = this.m_rootGrid.DataMember;

        // Null is mapped to an empty string here, so an unset DataMember still yields a usable
        // title.
        if( title == null )
        {
          return String.Empty;
        }

        return title;
      }
    }

    public void ResetTitle()
    {
      this.m_rootGrid.ResetTitle();
    }

    private bool ShouldSerializeTitle()
    {
      return this.m_rootGrid.ShouldSerializeTitle();
    }

    #endregion Title Property

    #region TitleChanged Event

    [Description( "Raised when the value of the Title property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler TitleChanged
    {
      add
      {
        this.Events.AddHandler( TitleChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( TitleChangedEventKey, value );
      }
    }

    /// <summary>
    /// Fires the handlers stored under TitleChangedEventKey.
    /// </summary>
    protected internal virtual void OnTitleChanged( EventArgs e )
    {
      this.RaiseEvent( TitleChangedEventKey, e );
    }

    #endregion TitleChanged Event

    #region ScrollBars Property

    /// <summary>
    /// Unlike the forwarded settings, this value lives in the control's own property bag under
    /// ScrollBarsPropertyKey. An absent entry means the default applies.
    /// </summary>
    [Description( "Indicates which scrollbars will be diplayed." )]
    [Category( "Appearance" )]
    [ApplyToDesigner( true )]
    public GridScrollBars ScrollBars
    {
      get
      {
        // A null result is treated as "not set" and answered with DefaultScrollBars.
        object value = this.GetPropertyValue( ScrollBarsPropertyKey );

        if( value != null )
        {
          return ( GridScrollBars )value;
        }

        return this.DefaultScrollBars;
      }
      set
      {
        // The value is compared with the stored entry, not with the effective value. When nothing
        // is stored, the comparison against null fails. So assigning Both to a fresh grid still
        // stores Both and makes ShouldSerializeScrollBars true. Assigning the same stored value
        // again returns early, with no relayout and no event.
        if( value.Equals( this.GetPropertyValue( ScrollBarsPropertyKey ) ) )
          return;

        this.Properties[ ScrollBarsPropertyKey ] = value;

        // Layout rectangles depend on which scrollbars are present. They are therefore recomputed
        // before handlers are told of the change.
        this.UpdateRectangles();

        this.OnScrollBarsChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Both scrollbars unless a derived control overrides this.
    /// </summary>
    protected internal virtual GridScrollBars DefaultScrollBars
    {
      get
      {
        return GridScrollBars.Both;
      }
    }

    /// <summary>
    /// Does nothing when no value is stored, so a second reset raises no event. Otherwise it
    /// removes the entry, recomputes the rectangles and raises ScrollBarsChanged, even if the
    /// stored value equalled the default.
    /// </summary>
    public void ResetScrollBars()
    {
      if( this.IsPropertyDefined( ScrollBarsPropertyKey ) )
      {
        this.RemovePropertyValue( ScrollBarsPropertyKey );

        this.UpdateRectangles();

        this.OnScrollBarsChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeScrollBars()
    {
      // True exactly when a value is stored, even one equal to DefaultScrollBars. For example, an
      // explicitly assigned Both is still written by the designer.
      return this.IsPropertyDefined( ScrollBarsPropertyKey );
    }

    #endregion ScrollBars Property

    #region ScrollBarsChanged Event

    [Description( "Raised when the value of the ScrollBars property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler ScrollBarsChanged
    {
      add
      {
        this.Events.AddHandler( ScrollBarsChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( ScrollBarsChangedEventKey, value );
      }
    }

    /// <summary>
    /// Protected rather than protected internal, unlike the other On methods. Only this class and
    /// its subclasses can raise this event through it.
    /// </summary>
    protected virtual void OnScrollBarsChanged( EventArgs e )
    {
      this.RaiseEvent( ScrollBarsChangedEventKey, e );
    }

    #endregion ScrollBarsChanged Event

    #region DataSource Property

    /// <summary>
    /// DefaultValue(null) gives the designer its comparison value, so no ShouldSerialize method is
    /// needed for this property.
    /// </summary>
    [Description( "The data source used to populate the grid." )]
    [Category( "Data" )]
    [DefaultValue( null )]
    public object DataSource
    {
      get
      {
        // Returns null while no root grid exists, so reading DataSource never dereferences a
        // missing root grid.
        if( m_rootGrid == null )
        {
          return null;
        }

        return m_rootGrid.DataSource;
      }
      set
      {
        // The root grid receives the source and performs the binding.
        m_rootGrid.DataSource = value;
      }
    }

    #endregion DataSource Property

    #region DataSourceChanged Event

    [Description( "Raised when the value of the DataSource property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler DataSourceChanged
    {
      add
      {
        this.Events.AddHandler( DataSourceChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( DataSourceChangedEventKey, value );
      }
    }

    /// <summary>
    /// Fires the handlers stored under DataSourceChangedEventKey.
    /// </summary>
    protected internal virtual void OnDataSourceChanged( EventArgs e )
    {
      this.RaiseEvent( DataSourceChangedEventKey, e );
    }

    #endregion DataSourceChanged Event

    #region DataMember Property

    /// <summary>
    /// The Editor attribute gives the property grid the standard data-member drop-down.
    /// DefaultValue("") marks an empty string as the value that is not serialized.
    /// </summary>
    [Description( "The specific table in the data source." )]
    [Category( "Data" )]
    [DefaultValue( "" )]
    [Editor( "System.Windows.Forms.Design.DataMemberListEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof( UITypeEditor ) )]
    public string DataMember
    {
      get
      {
        // Read directly from the root grid. DefaultTitle above also reads this value, so changing
        // DataMember can change the title shown by default.
        return m_rootGrid.DataMember;
      }
      set
      {
        m_rootGrid.DataMember = value;
      }
    }

    #endregion DataMember Property

    #region DataMemberChanged Event

    [Description( "Raised when the value of the DataMember property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler DataMemberChanged
    {
      add
      {
        this.Events.AddHandler( DataMemberChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( DataMemberChangedEventKey, value );
      }
    }

    /// <summary>
    /// Fires the handlers stored under DataMemberChangedEventKey.
    /// </summary>
    protected internal virtual void OnDataMemberChanged( EventArgs e )
    {
      this.RaiseEvent( DataMemberChangedEventKey, e );
    }

    #endregion DataMemberChanged Event

    #region SingleClickEdit Property

    /// <summary>
    /// Stored in the root grid, with the usual Default, Reset and ShouldSerialize companions below.
    /// </summary>
    [Description( "Indicates if the cell editor should be activated when the cell receives focus." )]
    [Category( "Behavior" )]
    [ApplyToDesigner( true )]
    public bool SingleClickEdit
    {
      get
      {
        return this.m_rootGrid.SingleClickEdit;
      }
      set
      {
        this.m_rootGrid.SingleClickEdit = value;
      }
    }

    /// <summary>
    /// A constant false, overridable in a derived control.
    /// </summary>
    protected internal virtual bool DefaultSingleClickEdit
    {
      get
      {
        return false;
      }
    }

    public void ResetSingleClickEdit()
    {
      this.m_rootGrid.ResetSingleClickEdit();
    }

    private bool ShouldSerializeSingleClickEdit()
    {
      return this.m_rootGrid.ShouldSerializeSingleClickEdit();
    }

    #endregion SingleClickEdit Property

    #region SingleClickEditChanged Event

    [Description( "Raised when the value of the SingleClickEdit property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler SingleClickEditChanged
    {
      add
      {
        this.Events.AddHandler( SingleClickEditChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( SingleClickEditChangedEventKey, value );
      }
    }

    /// <summary>
    /// Fires the handlers stored under SingleClickEditChangedEventKey.
    /// </summary>
    protected internal virtual void OnSingleClickEditChanged( EventArgs e )
    {
      this.RaiseEvent( SingleClickEditChangedEventKey, e );
    }

    #endregion SingleClickEditChanged Event

    #region CurrentRow Property

    /// <summary>
    /// Neither shown nor serialized by the designer. Reads and writes go to the root grid, which
    /// owns the current position.
    /// </summary>
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public Row CurrentRow
    {
      get
      {
        return this.m_rootGrid.CurrentRow;
      }
      set
      {
        this.m_rootGrid.CurrentRow = value;
      }
    }

    #endregion CurrentRow Property

    #region CurrentRowChanged Event

    [Description( "Raised when the value of the CurrentRow property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler CurrentRowChanged
    {
      add
      {
        this.Events.AddHandler( CurrentRowChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CurrentRowChangedEventKey, value );
      }
    }

    /// <summary>
    /// Fires the handlers stored under CurrentRowChangedEventKey.
    /// </summary>
    protected internal virtual void OnCurrentRowChanged( EventArgs e )
    {
      this.RaiseEvent( CurrentRowChangedEventKey, e );
    }

    #endregion CurrentRowChanged Event

    #region CurrentCell Property

    /// <summary>
    /// Hidden like CurrentRow. Assignments are handed to the root grid, which performs the move.
    /// </summary>
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public Cell CurrentCell
    {
      get
      {
        return this.m_rootGrid.CurrentCell;
      }
      set
      {
        this.m_rootGrid.CurrentCell = value;
      }
    }

    #endregion CurrentCell Property

    #region CurrentCellChanged Event

    [Description( "Raised when the value of the CurrentCell property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler CurrentCellChanged
    {
      add
      {
        this.Events.AddHandler( CurrentCellChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CurrentCellChangedEventKey, value );
      }
    }

    /// <summary>
    /// Fires the handlers stored under CurrentCellChangedEventKey.
    /// </summary>
    protected internal virtual void OnCurrentCellChanged( EventArgs e )
    {
      this.RaiseEvent( CurrentCellChangedEventKey, e );
    }

    #endregion CurrentCellChanged Event

    #region CurrentColumn Property

    /// <summary>
    /// Hidden from the designer. The root grid keeps the current column together with the current
    /// row and cell.
    /// </summary>
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public Column CurrentColumn
    {
      get
      {
        return this.m_rootGrid.CurrentColumn;
      }
      set
      {
        this.m_rootGrid.CurrentColumn = value;
      }
    }

    #endregion CurrentColumn Property

    #region CurrentColumnChanged Event

    [Description( "Raised when the value of the CurrentColumn property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler CurrentColumnChanged
    {
      add
      {
        this.Events.AddHandler( CurrentColumnChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CurrentColumnChangedEventKey, value );
      }
    }

    /// <summary>
    /// Fires the handlers stored under CurrentColumnChangedEventKey.
    /// </summary>
    protected internal virtual void OnCurrentColumnChanged( EventArgs e )
    {
      this.RaiseEvent( CurrentColumnChangedEventKey, e );
    }

    #endregion CurrentColumnChanged Event

    #region CurrentGrid Property

    /// <summary>
    /// Read-only here. Only the root grid reports which detail grid is current.
    /// </summary>
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public DetailGrid CurrentGrid
    {
      get
      {
        return this.m_rootGrid.CurrentGrid;
      }
    }

    #endregion CurrentGrid Property

    #region FirstVisibleColumn Property

    /// <summary>
    /// Reads from and writes to the paint manager rather than the root grid.
    /// </summary>
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public Column FirstVisibleColumn
    {
      get
      {
        // Before the paint manager exists, the getter answers null instead of throwing.
        if( this.m_paintManager == null )
          return null;

        return this.m_paintManager.RootGridFirstVisibleRow;
      }
      set
      {
        // The setter validates in order: the column must be non-null, its ParentGrid must be the
        // root grid itself, and it must be paintable. Each failure throws before any scrolling
        // happens.
        if( value == null )
          throw new ArgumentNullException( "FirstVisibleColumn" );

        if( value.ParentGrid != this.m_rootGrid )
          throw new ArgumentException( "The specified column cannot be used because it does not belong to the grid.", "FirstVisibleColumn" );

        if( !value.GetPaintable() )
          throw new ArgumentException( "The specified column cannot be used because it is not visible.", "FirstVisibleColumn" );

        // The scroll position is set by the column's PaintIndex and not by the column object.
        this.m_paintManager.SetFirstVisibleColumn( value.PaintIndex );
      }
    }

    #endregion FirstVisibleColumn Property

    #region FirstVisibleColumnChanged Event

    [Description( "Raised when the value of the FirstVisibleColumn property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler FirstVisibleColumnChanged
    {
      add
      {
        this.Events.AddHandler( FirstVisibleColumnChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( FirstVisibleColumnChangedEventKey, value );
      }
    }

    /// <summary>
    /// Fires the handlers stored under FirstVisibleColumnChangedEventKey.
    /// </summary>
    protected internal virtual void OnFirstVisibleColumnChanged( EventArgs e )
    {
      this.RaiseEvent( FirstVisibleColumnChangedEventKey, e );
    }

    #endregion FirstVisibleColumnChanged Event

    #region FirstVisibleRow Property

    /// <summary>
    /// Scroll position of the body rows, kept by the paint manager.
    /// </summary>
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public Row FirstVisibleRow
    {
      get
      {
        if( this.m_paintManager == null )
          return null;

        // Answers with the first body row the paint manager shows, or null while there is no paint
        // manager.
        return this.m_paintManager.FirstVisibleBodyRow;
      }
      set
      {
        if( value == null )
          throw new ArgumentNullException( "FirstVisibleRow" );

        // The containing list is read once and reused for the null check and the location checks
        // that follow.
        var list = value.ContainingList;
        // A row is accepted only when it belongs to this control and its list lies in the grid
        // body or among the fixed headers and footers. The null test comes first, so a row with no
        // containing list is rejected before its list is queried.
        if( value.GridControl != this || list == null || ( !list.IsInGridBody() && !list.IsInFixedHeaderFooter() ) )
          throw new ArgumentException( "The specified row cannot be used because it does not belong to the grid.", "FirstVisibleRow" );

        // Rows that cannot be painted are refused, because scrolling to them would leave no
        // visible first row.
        if( !value.GetPaintable() )
          throw new ArgumentException( "The specified row cannot be used because it is not visible.", "FirstVisibleRow" );

        // The paint manager receives both the row and the paint index computed from that same row,
        // so the two always refer to the same row.
        this.m_paintManager.SetFirstVisibleBodyRow( value, this.m_paintManager.GetRowPaintIndex( value, true ) );
      }
    }

    #endregion FirstVisibleRow Property

    #region FirstVisibleRowChanged Event

    [Description( "Raised when the value of the FirstVisibleRow property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler FirstVisibleRowChanged
    {
      add
      {
        this.Events.AddHandler( FirstVisibleRowChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( FirstVisibleRowChangedEventKey, value );
      }
    }

    protected internal virtual void OnFirstVisibleRowChanged( EventArgs e )
    {
      // Fires the handlers stored under FirstVisibleRowChangedEventKey.
      this.RaiseEvent( FirstVisibleRowChangedEventKey, e );
    }

    #endregion FirstVisibleRowChanged Event

    #region SortedColumns Property

    /// <summary>
    /// Content serialization makes the designer write the list's entries instead of assigning a new
    /// list. This suits a property with no setter.
    /// </summary>
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    public SortedColumnList SortedColumns
    {
      get
      {
        return this.m_rootGrid.SortedColumns;
      }
    }

    #endregion SortedColumns Property

    #region SortedColumnsChanged Event

    [Description( "Raised when the value of the SortedColumns property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler SortedColumnsChanged
    {
      add
      {
        this.Events.AddHandler( SortedColumnsChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( SortedColumnsChangedEventKey, value );
      }
    }

    /// <summary>
    /// Fires the handlers stored under SortedColumnsChangedEventKey.
    /// </summary>
    protected internal virtual void OnSortedColumnsChanged( EventArgs e )
    {
      this.RaiseEvent( SortedColumnsChangedEventKey, e );
    }

    #endregion SortedColumnsChanged Event

    #region SelectedRows Property

    /// <summary>
    /// Read-only and hidden. The list belongs to the root grid, and callers work with its contents.
    /// </summary>
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public SelectedRowList SelectedRows
    {
      get
      {
        return this.m_rootGrid.SelectedRows;
      }
    }

    #endregion SelectedRows Property

    #region SelectedRowsChanged Event

    [Description( "Raised when the value of the SelectedRows property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler SelectedRowsChanged
    {
      add
      {
        this.Events.AddHandler( SelectedRowsChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( SelectedRowsChangedEventKey, value );
      }
    }

    /// <summary>
    /// Fires the handlers stored under SelectedRowsChangedEventKey.
    /// </summary>
    protected internal virtual void OnSelectedRowsChanged( EventArgs e )
    {
      this.RaiseEvent( SelectedRowsChangedEventKey, e );
    }

    #endregion SelectedRowsChanged Event

    #region FixedHeaderRows Property

    /// <summary>
    /// This and the three row collections after it are read-only and content-serialized. Rows added
    /// in the designer are written into the root grid's own lists.
    /// </summary>
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    public RowList FixedHeaderRows
    {
      get
      {
        return this.m_rootGrid.FixedHeaderRows;
      }
    }

    #endregion FixedHeaderRows Property

    #region FixedFooterRows Property

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    public RowList FixedFooterRows
    {
      get
      {
        return this.m_rootGrid.FixedFooterRows;
      }
    }

    #endregion FixedFooterRows Property

    #region HeaderRows Property
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    public RowList HeaderRows
    {
      get
      {
        return this.m_rootGrid.HeaderRows;
      }
    }

    #endregion HeaderRows Property

    #region FooterRows Property

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    public RowList FooterRows
    {
      get
      {
        return this.m_rootGrid.FooterRows;
      }
    }

    #endregion FooterRows Property

    #region SideMargin Property

    /// <summary>
    /// The converter named here lets the property grid expand the margin's own properties.
    /// MergableProperty(false) keeps the margin out of multi-selection editing.
    /// </summary>
    [Description( "The side margin of the grid." )]
    [Category( "Appearance" )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [MergableProperty( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    public GroupMargin SideMargin
    {
      get
      {
        return this.m_rootGrid.SideMargin;
      }
    }

    #endregion SideMargin Property

    #region GridLinePen Property

    /// <summary>
    /// Read-only and hidden. The pen comes from the root grid, which owns it.
    /// </summary>
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    public Pen GridLinePen
    {
      get
      {
        return this.m_rootGrid.GridLinePen;
      }
    }

    #endregion GridLinePen Property

    #region DataRows Property

    /// <summary>
    /// Hidden collection exposed only at run time, taken from the root grid.
    /// </summary>
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public DataRowList DataRows
    {
      get
      {
        return this.m_rootGrid.DataRows;
      }
    }

    #endregion DataRows Property

    #region Groups Property

    /// <summary>
    /// A read-only group list from the root grid, with no setter and no designer serialization.
    /// </summary>
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public ReadOnlyGroupList Groups
    {
      get
      {
        return this.m_rootGrid.Groups;
      }
    }

    #endregion Groups Property

    #region Columns Property

    /// <summary>
    /// Content-serialized, so columns added in the designer become additions to the root grid's
    /// column list.
    /// </summary>
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    public ColumnList Columns
    {
      get
      {
        return m_rootGrid.Columns;
      }
    }

    #endregion Columns Property

    #region DataRowTemplate Property

    /// <summary>
    /// Visible serialization makes the designer emit an assignment of the template object itself.
    /// The setter lets that assignment replace the root grid's template.
    /// </summary>
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
    public DataRow DataRowTemplate
    {
      get
      {
        return this.m_rootGrid.DataRowTemplate;
      }
      set
      {
        this.m_rootGrid.DataRowTemplate = value;
      }
    }

    #endregion DataRowTemplate Property

    #region DetailGridTemplates Property

    /// <summary>
    /// Content-serialized template list. Entries are written into the root grid's list, because the
    /// property has no setter.
    /// </summary>
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    public DetailGridList DetailGridTemplates
    {
      get
      {
        return m_rootGrid.DetailGridTemplates;
      }
    }

    #endregion DetailGridTemplates Property

    #region SynchronizeDetailGrids Property

    /// <summary>
    /// Forwards to the root grid. The Default, Reset and ShouldSerialize members below follow the
    /// shared pattern.
    /// </summary>
    [Description( "Indicates if the detail grids should be synchronized." )]
    [Category( "Behavior" )]
    [ApplyToDesigner( false )]
    public bool SynchronizeDetailGrids
    {
      get
      {
        return this.m_rootGrid.SynchronizeDetailGrids;
      }
      set
      {
        this.m_rootGrid.SynchronizeDetailGrids = value;
      }
    }

    /// <summary>
    /// A constant true, overridable in a derived control.
    /// </summary>
    protected internal virtual bool DefaultSynchronizeDetailGrids
    {
      get
      {
        return true;
      }
    }

    public void ResetSynchronizeDetailGrids()
    {
      this.m_rootGrid.ResetSynchronizeDetailGrids();
    }

    private bool ShouldSerializeSynchronizeDetailGrids()
    {
      return this.m_rootGrid.ShouldSerializeSynchronizeDetailGrids();
    }

    #endregion SynchronizeDetailGrids Property

    #region SynchronizeDetailGridsChanged Event

    [Description( "Raised when the value of the SynchronizeDetailGrids property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler SynchronizeDetailGridsChanged
    {
      add
      {
        this.Events.AddHandler( SynchronizeDetailGridsChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( SynchronizeDetailGridsChangedEventKey, value );
      }
    }

    protected internal virtual void OnSynchronizeDetailGridsChanged( EventArgs e )
    {
      // Fires the handlers stored under SynchronizeDetailGridsChangedEventKey.
      this.RaiseEvent( SynchronizeDetailGridsChangedEventKey, e );
    }

    #endregion SynchronizeDetailGridsChanged Event

    #region GroupTemplates Property

    /// <summary>
    /// Content-serialized group templates, owned by the root grid.
    /// </summary>
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    public GroupList GroupTemplates
    {
      get
      {
        return this.m_rootGrid.GroupTemplates;
      }
    }

    #endregion GroupTemplates Property

    #region RowSelectorPane Property

    /// <summary>
    /// Expandable in the property grid through the named converter, and kept out of multi-selection
    /// editing. Its contents are serialized rather than the object reference.
    /// </summary>
    [Description( "The grid's RowSelectorPane." )]
    [Category( "Appearance" )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [MergableProperty( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    public RowSelectorPane RowSelectorPane
    {
      get
      {
        return this.m_rootGrid.RowSelectorPane;
      }
    }

    #endregion RowSelectorPane Property

    #region FixedColumnSplitter Property

    /// <summary>
    /// Same designer treatment as RowSelectorPane: an expandable, non-mergeable, content-serialized
    /// object read from the root grid.
    /// </summary>
    [Description( "The grid's fixed column splitter." )]
    [Category( "Appearance" )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [MergableProperty( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    public FixedColumnSplitter FixedColumnSplitter
    {
      get
      {
        return this.m_rootGrid.FixedColumnSplitter;
      }
    }

    #endregion FixedColumnSplitter Property

    #region ShowUnlinkedColumns Property

    /// <summary>
    /// Stored in the root grid, like the other forwarded behavior settings.
    /// </summary>
    [Description( "Indicates if the DataBoundColumns should be visible even if they are not linked to a field in the data source." )]
    [Category( "Behavior" )]
    public bool ShowUnlinkedColumns
    {
      get
      {
        return this.m_rootGrid.ShowUnlinkedColumns;
      }
      set
      {
        this.m_rootGrid.ShowUnlinkedColumns = value;
      }
    }

    /// <summary>
    /// A constant false, overridable in a derived control.
    /// </summary>
    protected internal virtual bool DefaultShowUnlinkedColumns
    {
      get
      {
        return false;
      }
    }

    public void ResetShowUnlinkedColumns()
    {
      this.m_rootGrid.ResetShowUnlinkedColumns();
    }

    private bool ShouldSerializeShowUnlinkedColumns()
    {
      return this.m_rootGrid.ShouldSerializeShowUnlinkedColumns();
    }

    #endregion ShowUnlinkedColumns Property

    #region ShowUnlinkedColumnsChanged Event

    [Description( "Raised when the value of the ShowUnlinkedColumns property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler ShowUnlinkedColumnsChanged
    {
      add
      {
        this.Events.AddHandler( ShowUnlinkedColumnsChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( ShowUnlinkedColumnsChangedEventKey, value );
      }
    }

    protected internal virtual void OnShowUnlinkedColumnsChanged( EventArgs e )
    {
      // Fires the handlers stored under ShowUnlinkedColumnsChangedEventKey.
      this.RaiseEvent( ShowUnlinkedColumnsChangedEventKey, e );
    }

    #endregion ShowUnlinkedColumnsChanged Event

    #region DataRowTemplateStyles Property

    /// <summary>
    /// A content-serialized style list taken from the root grid.
    /// </summary>
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    public VisualGridElementStyleList DataRowTemplateStyles
    {
      get
      {
        return this.m_rootGrid.DataRowTemplateStyles;
      }
    }

    /// <summary>
    /// Style-change handler that invalidates the whole control instead of a region. The handler
    /// receives no indication of which rows the changed style reaches.
    /// </summary>
    private void m_dataRowTemplateStyles_StyleChanged( object sender, EventArgs e )
    {
      this.Invalidate();
    }

    #endregion DataRowTemplateStyles Property

    #region ValueMember Property

    /// <summary>
    /// The converter named here supplies the choices in the property grid. The value itself lives
    /// in the root grid.
    /// </summary>
    [Description( "Specifies the property of the data source from which to draw the value." )]
    [Category( "Data" )]
    [TypeConverter( "Xceed.Grid.Design.ValueMemberConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [MergableProperty( false )]
    public string ValueMember
    {
      get
      {
        return this.m_rootGrid.ValueMember;
      }
      set
      {
        this.m_rootGrid.ValueMember = value;
      }
    }

    /// <summary>
    /// An empty string, never null, so callers comparing against the default need no null check.
    /// </summary>
    protected internal virtual string DefaultValueMember
    {
      get
      {
        return string.Empty;
      }
    }

    public void ResetValueMember()
    {
      this.m_rootGrid.ResetValueMember();
    }

    private bool ShouldSerializeValueMember()
    {
      return this.m_rootGrid.ShouldSerializeValueMember();
    }

    #endregion ValueMember Property

    #region ValueMemberChanged Event

    [Description( "Raised when the value of the ValueMember property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler ValueMemberChanged
    {
      add
      {
        this.Events.AddHandler( ValueMemberChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( ValueMemberChangedEventKey, value );
      }
    }

    /// <summary>
    /// Fires the handlers stored under ValueMemberChangedEventKey. Overrides should call the base
    /// method to keep subscribers notified.
    /// </summary>
    protected internal virtual void OnValueMemberChanged( EventArgs e )
    {
      this.RaiseEvent( ValueMemberChangedEventKey, e );
    }

    #endregion ValueMemberChanged Event
  } //public class GridControl
} //namespace Xceed.Grid
