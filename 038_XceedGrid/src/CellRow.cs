/*
 * Abstract base for grid rows that hold one cell per grid column. It keeps the row's cells in a
 * CellList, links them to the parent grid's columns by field name, and tracks an edit session.
 * BeginEdit records every cell value in an old-value array kept in the property bag. CancelEdit
 * restores the changed cells from that array and raises value-changed notifications, while EndEdit
 * runs EndingEdit and EndEditCore and sends any failure through ValidationError, whose handler can
 * turn the end into a cancel. Appearance and behavior properties resolve to an explicit value,
 * then an ambient value from the parent grid or group, then a default. Column linking is put off
 * while a batch-initialization counter, packed with two re-entrancy bits into one flag field, is
 * non-zero.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Utils;
using XceedConvert = Xceed.Utils.XceedConvert;

namespace Xceed.Grid
{
  /// <summary>
  /// Subclasses supply the concrete cell type through CellType and CreateCell. ISupportInitialize
  /// lets a caller group cell changes so that cells are linked to columns once, when the outermost
  /// EndInit runs.
  /// </summary>
  [ToolboxItem( false )]
  [Designer( "Xceed.Grid.Design.CellRowDesigner,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
  [ Description( "A row in the grid or group." )]
  [DefaultEvent( "CellValueChanged" )]
  public abstract class CellRow : Row, ISupportInitialize
  {
     protected CellRow()
     {
      // The list is created empty; cells are placed in it later, when the row joins a grid or
      // detaches from a template.
      m_cells = new CellList( this, Ownership.CellRow );
     }

     protected CellRow( RowSelector rowSelector )
      : base( rowSelector )
    {
      m_cells = new CellList( this, Ownership.CellRow );
    }

     /// <summary>
     /// Builds the row from a template row whose cells are already laid out one per column, so
     /// positions below the first-unlinked index line up with grid columns.
     /// </summary>
     protected CellRow( CellRow template )
      : base( template )
    {
      // Precondition: the template's cells must be matched one to one with the grid columns;
      // otherwise the positional copy below would pair cells with the wrong columns.
      if( !template.m_cells.MatchWithColumn )
      {
        throw new InvalidOperationException( "An attempt was made to create a CellRow from a template that does not have the same amount as cells as there are columns in the grid." );
      }
      int firstUnlinkedCellIndex = template.m_cells.FirstUnlinkedCellIndex;
      // The new list takes the template's first-unlinked index and is flagged as matched, so it
      // starts with the same column layout as the template.
      m_cells = new CellList( this, firstUnlinkedCellIndex, true );
      m_cells.MatchWithColumn = true;
      m_cells.FirstUnlinkedCellIndex = firstUnlinkedCellIndex;
    }

    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal override void DetachFromTemplate( GridElementBase origin, bool copyEvents, Hashtable clonedTemplateList, bool cloningTemplate )
    {
      // The base class detaches the row-level settings first. The loop below then replaces each
      // linked template cell with an independent instance owned by this row.
      base.DetachFromTemplate( origin, copyEvents, clonedTemplateList, cloningTemplate );

      CellList templateCells = (( CellRow )origin ).Cells;

      // Only the linked range below FirstUnlinkedCellIndex is copied, because those are the cells
      // whose index equals their column index in ParentGrid.Columns.
      for( int i = 0; i < templateCells.FirstUnlinkedCellIndex; i++ )
      {
        bool isStrongRef;
        Cell templateCell = templateCells.GetRawItem( i, out isStrongRef ) as Cell;
        // A null raw item is a placeholder slot with no cell, so nothing is created for that
        // column.
        if( templateCell != null )
        {
          Cell cell = templateCell.CreateInstance();
          // The parent row is set before the cell goes into the list and before its own
          // DetachFromTemplate runs, so the new cell already belongs to this row during its
          // detach.
          cell.SetParentRow( this );
          m_cells.ArraySetItem( i, cell );
          cell.DetachFromTemplate( templateCell, copyEvents, clonedTemplateList, cloningTemplate );
          // Binds the new cell to the column at the same position. This requires ParentGrid to be
          // set whenever the template has at least one real cell.
          cell.SetParentColumn( this.ParentGrid.Columns[ i ] );
          // A slot the list only held weakly in the template is promoted, so the list keeps a
          // strong reference to the newly created cell.
          if( !isStrongRef )
          {
            m_cells.PromoteToStrongRef( i );
          }
        }
      }
    }

    /// <summary>
    /// Concrete rows report the Cell subtype they hold and create a cell for a given column.
    /// </summary>
    protected internal abstract Type CellType { get; }
    protected internal abstract Cell CreateCell( Column parentColumn );

    #region FitHeightToEditors Property
    [ Description( "Indicates if the height of the row should be adjusted to fit the editors of the row's cells." ) ]
    [ Category( "Appearance" ) ]
      [RefreshProperties(RefreshProperties.All)]
      [ApplyToDesigner(true)]
    public bool FitHeightToEditors
    {
      get
      {
        // The value resolves to the explicit setting if there is one, otherwise to
        // DefaultFitHeightToEditors. This property has no ambient level.
        object objectValue = this.GetPropertyValue( CellRow.FitHeightToEditorsPropertyKey );

        if( objectValue == GridElementBase.PropertyNotSetObject )
          return this.DefaultFitHeightToEditors;

        return ( bool )objectValue;
      }
      set
      {
        // Assigning the value that is already stored does nothing. Assigning the default while the
        // property is unset still stores it, which makes it explicit and serializable.
        if( this.IsPropertyDefined( CellRow.FitHeightToEditorsPropertyKey ) && value.Equals( this.GetPropertyValue( CellRow.FitHeightToEditorsPropertyKey ) ) )
          return;

        this.SetPropertyValue( CellRow.FitHeightToEditorsPropertyKey, value );

        DetailGrid parentGrid = this.ParentGrid;

        if( parentGrid != null )
        {
          // Row height can depend on this flag, so the grid recomputes its layout rectangles
          // before listeners are told of the change.
          parentGrid.UpdateRectangles();
        }

        this.OnFitHeightToEditorsChanged( EventArgs.Empty );
      }
    }

    protected virtual bool DefaultFitHeightToEditors
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Does nothing unless a value was explicitly set. Once the value is removed, the getter
    /// returns the default, and the layout is recomputed and the event raised even if the effective
    /// value stays the same.
    /// </summary>
    public void ResetFitHeightToEditors()
    {
      if( this.IsPropertyDefined( CellRow.FitHeightToEditorsPropertyKey ) )
      {
        this.RemovePropertyValue( CellRow.FitHeightToEditorsPropertyKey );

        DetailGrid parentGrid = this.ParentGrid;

        if( parentGrid != null )
        {
          parentGrid.UpdateRectangles();
        }

        this.OnFitHeightToEditorsChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Designer serialization picks up this ShouldSerialize method by naming convention, so only
    /// explicitly set values are written.
    /// </summary>
    private bool ShouldSerializeFitHeightToEditors()
    {
      return this.IsPropertyDefined( CellRow.FitHeightToEditorsPropertyKey );
    }

    [ Description( "Raised when the value of the FitHeightToEditors property is changed" ) ]
    [ Category( "Property Changed" ) ]
    public event EventHandler FitHeightToEditorsChanged
    {
      add
      {
        this.AddHandler( CellRow.FitHeightToEditorsChangedEventKey, value );
      }

      remove
      {
        this.RemoveHandler( CellRow.FitHeightToEditorsChangedEventKey, value );
      }
    }

    protected virtual void OnFitHeightToEditorsChanged( EventArgs e )
    {
      this.RaiseEvent( CellRow.FitHeightToEditorsChangedEventKey, e );
    }
    #endregion FitHeightToEditors Property

    #region AllowCellNavigation Property
    [ Description( "Indicates if it is possible to navigate from cell to cell in the row." ) ]
    [ Category( "Behavior" ) ]
    public bool AllowCellNavigation
    {
      get
      {
        // Resolution order is explicit value, then ambient value, then default. For example, an
        // unset row in a grid whose AllowCellNavigation is false returns false.
        object objectValue = this.GetPropertyValue( CellRow.AllowCellNavigationPropertyKey );

        if( objectValue == GridElementBase.PropertyNotSetObject )
        {
          // In this class IsAllowCellNavigationAmbient is true exactly when no value is set, so
          // the default branch below is only reached when a subclass overrides that property.
          if( this.IsAllowCellNavigationAmbient )
            return this.AmbientAllowCellNavigation;

          return this.DefaultAllowCellNavigation;
        }

        return ( bool )objectValue;
      }
      set
      {
        // Same-value assignments are ignored, so AllowCellNavigationChanged fires only when a new
        // explicit value is stored.
        if( this.IsPropertyDefined( CellRow.AllowCellNavigationPropertyKey ) && value.Equals( this.GetPropertyValue( CellRow.AllowCellNavigationPropertyKey ) ) )
          return;

        this.SetPropertyValue( CellRow.AllowCellNavigationPropertyKey, value );

        this.OnAllowCellNavigationChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Takes the parent grid's setting when the row belongs to a grid, and the row's own default
    /// (true) otherwise.
    /// </summary>
    protected virtual bool AmbientAllowCellNavigation
    {
      get
      {
        DetailGrid parentGrid = this.ParentGrid;

        if( parentGrid != null )
          return parentGrid.AllowCellNavigation;

        return this.DefaultAllowCellNavigation;
      }
    }

    [ Browsable( false ) ]
    public virtual bool IsAllowCellNavigationAmbient
    {
      get
      {
        return !this.IsPropertyDefined( CellRow.AllowCellNavigationPropertyKey );
      }
    }

    protected virtual bool DefaultAllowCellNavigation
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// Removing the explicit value makes the row ambient again, so it follows the parent grid from
    /// then on.
    /// </summary>
    public void ResetAllowCellNavigation()
    {
      if( this.IsPropertyDefined( CellRow.AllowCellNavigationPropertyKey ) )
      {
        this.RemovePropertyValue( CellRow.AllowCellNavigationPropertyKey );

        this.OnAllowCellNavigationChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeAllowCellNavigation()
    {
      return this.IsPropertyDefined( CellRow.AllowCellNavigationPropertyKey );
    }

    [ Description( "Raised when the value of the AllowCellNavigation property is changed" ) ]
    [ Category( "Property Changed" ) ]
    public event EventHandler AllowCellNavigationChanged
    {
      add
      {
        this.AddHandler( CellRow.AllowCellNavigationChangedEventKey, value );
      }

      remove
      {
        this.RemoveHandler( CellRow.AllowCellNavigationChangedEventKey, value );
      }
    }

    protected virtual void OnAllowCellNavigationChanged( EventArgs e )
    {
      this.RaiseEvent( CellRow.AllowCellNavigationChangedEventKey, e );
    }
    #endregion AllowCellNavigation Property

    #region ShowFixedColumnSplitter Property
    [ Description( "Indicates when the grid's or a detail grid's fixed column splitter is displayed." ) ]
    [ Category( "Behavior" ) ]
    public ShowFixedColumnSplitter ShowFixedColumnSplitter
    {
      get
      {
        // This property has only two levels: the explicit value, or the default
        // WhenFixedColumnsExist.
        object objectValue = this.GetPropertyValue( CellRow.ShowFixedColumnSplitterPropertyKey );

        if( objectValue == GridElementBase.PropertyNotSetObject )
          return this.DefaultShowFixedColumnSplitter;

        return ( ShowFixedColumnSplitter )objectValue;
      }
      set
      {
        // Unlike FitHeightToEditors, storing a new value only raises the changed event; no layout
        // or repaint is triggered here.
        if( this.IsPropertyDefined( CellRow.ShowFixedColumnSplitterPropertyKey ) && value.Equals( this.GetPropertyValue( CellRow.ShowFixedColumnSplitterPropertyKey ) ) )
          return;

        this.SetPropertyValue( CellRow.ShowFixedColumnSplitterPropertyKey, value );

        this.OnShowFixedColumnSplitterChanged( EventArgs.Empty );
      }
    }

    protected virtual ShowFixedColumnSplitter DefaultShowFixedColumnSplitter
    {
      get
      {
        return Xceed.Grid.ShowFixedColumnSplitter.WhenFixedColumnsExist;
      }
    }

    public void ResetShowFixedColumnSplitter()
    {
      if( this.IsPropertyDefined( CellRow.ShowFixedColumnSplitterPropertyKey ) )
      {
        this.RemovePropertyValue( CellRow.ShowFixedColumnSplitterPropertyKey );

        this.OnShowFixedColumnSplitterChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeShowFixedColumnSplitter()
    {
      return this.IsPropertyDefined( CellRow.ShowFixedColumnSplitterPropertyKey );
    }

    [ Description( "Raised when the value of the ShowFixedColumnSplitter property is changed" ) ]
    [ Category( "Property Changed" ) ]
    public event EventHandler ShowFixedColumnSplitterChanged
    {
      add
      {
        this.AddHandler( CellRow.ShowFixedColumnSplitterChangedEventKey, value );
      }

      remove
      {
        this.RemoveHandler( CellRow.ShowFixedColumnSplitterChangedEventKey, value );
      }
    }

    protected virtual void OnShowFixedColumnSplitterChanged( EventArgs e )
    {
      this.RaiseEvent( CellRow.ShowFixedColumnSplitterChangedEventKey, e );
    }
    #endregion ShowFixedColumnSplitter Property

    #region IsBeingEdited Property
    [ Browsable( false ) ]
    [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
    public bool IsBeingEdited
    {
      get
      {
        // Edit mode is defined by the presence of the old-value snapshot. KeepDataForBeginEdit
        // stores it, and CancelEditCore and EndEditCore remove it, so no separate flag can fall
        // out of step.
        return this.IsPropertyDefined( CellRow.OldCellValueKey );
      }
    }
    #endregion IsBeingEdited Property

    #region ErrorDescription Property
    [ Browsable( false ) ]
    [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
    public string ErrorDescription
    {
      get
      {
        // An explicitly set description wins. Without one, the description is built from the
        // cells' own error descriptions by DefaultErrorDescription.
        object retVal = this.GetPropertyValue( ErrorDescriptionPropertyKey );

        if( retVal == GridElementBase.PropertyNotSetObject )
          return this.DefaultErrorDescription;

        return ( string )retVal;
      }

      set
      {
        // license check: error handling.
        GridControl control = this.GridControl;

        if( control != null )
        {
          control.VerifyLicense( FeatureID.ErrorDescription );
        }
        else
        {
          Licenser.VerifyLicense( FeatureID.ErrorDescription );
        }

        // A null value means "no explicit description": the row falls back to the text built from
        // its cells.
        if( value == null )
        {
          this.ResetErrorDescription();
          return;
        }

        // An unchanged value returns early, skipping the tool tip, blinking and repaint work
        // below.
        if( this.IsPropertyDefined( ErrorDescriptionPropertyKey ) && value.Equals( this.GetPropertyValue( ErrorDescriptionPropertyKey ) ) )
        {
          return;
        }

        // An explicit empty string is stored as well. It hides any cell errors from the row-level
        // getter, because the getter returns the stored value instead of the built one.
        this.SetPropertyValue( ErrorDescriptionPropertyKey, value );

        // update the grid
        if( control != null )
        {
          // redraw the appropriate element(s).
          ErrorBehaviors errorBehaviors = control.ErrorBehaviors;

          RowSelector rowSelector = this.RowSelector;

          // The tool tips of both the row selector and the row are refreshed. checkMouse true
          // means a tool tip is only shown if the mouse is currently over the element.
          rowSelector.SetErrorToolTips( value, true );
          this.SetErrorToolTips( value, true );

          // An empty description takes both elements off the grid control's blinking list; any
          // other text registers both of them.
          if( value == string.Empty )
          {
            control.RemoveBlinkingErrorElement( rowSelector );
            control.RemoveBlinkingErrorElement( this );
          }
          else
          {
            control.SetBlinkingErrorElement( rowSelector );
            control.SetBlinkingErrorElement( this );
          }

          // Each element is repainted only when an ErrorBehaviors flag that affects it is enabled,
          // which avoids needless repaints.
          if( ( errorBehaviors & ( ErrorBehaviors.RowSelectorBlink | ErrorBehaviors.RowSelectorIcon ) ) != 0 )
          {
            rowSelector.Invalidate();
          }
          if( ( errorBehaviors & ( ErrorBehaviors.RowBlink | ErrorBehaviors.RowColor ) ) != 0 )
          {
            this.Invalidate();
          }
        }

        this.OnErrorDescriptionChanged( EventArgs.Empty );
      }
    }

    public void ResetErrorDescription()
    {
      if( this.IsPropertyDefined( CellRow.ErrorDescriptionPropertyKey ) )
      {
        // Once the explicit value is removed, the getter falls back to the text built from the
        // cells.
        this.RemovePropertyValue( CellRow.ErrorDescriptionPropertyKey );

        GridControl control = this.GridControl;

        if( ( control != null ) )
        {
          RowSelector rowSelector = this.RowSelector;

          // The effective description is read back after the removal. If any cell still has an
          // error, the row keeps blinking and shows the combined cell errors.
          string errorDescription = this.ErrorDescription;

          rowSelector.SetErrorToolTips( errorDescription, true );

          if( errorDescription == string.Empty )
          {
            control.RemoveBlinkingErrorElement( rowSelector );
            control.RemoveBlinkingErrorElement( this );
          }
          else
          {
            control.SetBlinkingErrorElement( rowSelector );
            control.SetBlinkingErrorElement( this );
          }

          rowSelector.Invalidate();
        }

        // The row is repainted even when it has no grid control, so its error coloring is cleared.
        this.SmartInvalidate( false, false );

        this.OnErrorDescriptionChanged( EventArgs.Empty );
      }
    }

    protected virtual string DefaultErrorDescription
    {
      get
      {
        // Builds one "Title: message" entry per cell that has an error, each followed by two
        // newlines. For example, columns Name and Age with errors "Required" and "Too low" give
        // "Name: Required", a blank line, then "Age: Too low".
        StringBuilder errors = new StringBuilder( 512 );

        for( int i = 0, cellsCount = m_cells.Count; i < cellsCount; i++ )
        {
          // The indexer is used here rather than GetRawItem, so every position in m_cells is read
          // as a Cell.
          Cell cell = m_cells[ i ];
          string cellDescription = cell.ErrorDescription;

          if( cellDescription != string.Empty )
          {
            Column column = cell.ParentColumn;

            // A cell with no parent column contributes its message without the title prefix.
            if( column != null )
            {
              errors.Append( column.Title );
              errors.Append( ": " );
            }

            errors.Append( cellDescription );
            errors.Append( System.Environment.NewLine );
            errors.Append( System.Environment.NewLine );
          }
        }

        if( errors.Length > 0 )
        {
          // Drops the trailing pair of newlines, which is four characters with the Windows "\r\n"
          // newline, so the text does not end with a blank line.
          errors.Remove( errors.Length - 4, 4 );
          return errors.ToString();
        }

        return string.Empty;
      }
    }

    private bool ShouldSerializeErrorDescription()
    {
      return this.IsPropertyDefined( ErrorDescriptionPropertyKey );
    }

    [ Description( "Raised when the value of the ErrorDescription property is changed." ) ]
    [ Category( "Property Changed" ) ]
    public event EventHandler ErrorDescriptionChanged
    {
      add
      {
        this.AddHandler( CellRow.ErrorDescriptionChangedEventKey, value );
      }

      remove
      {
        this.RemoveHandler( CellRow.ErrorDescriptionChangedEventKey, value );
      }
    }

    protected virtual void OnErrorDescriptionChanged( EventArgs e )
    {
      this.RaiseEvent( CellRow.ErrorDescriptionChangedEventKey, e );
    }
    #endregion ErrorDescription Property

    #region CellEditorDisplayConditions Property

      [ApplyToDesigner(true)]
      [ Description( "Represents under what conditions cell editors are displayed." ) ]
    [ Category( "Behavior" ) ]
    public CellEditorDisplayConditions CellEditorDisplayConditions
    {
      get
      {
        // Resolution order is explicit value, then the parent group's setting when the value is
        // ambient, then the default None.
        object value = this.GetPropertyValue( CellRow.CellEditorDisplayConditionsPropertyKey );

        if( value != GridElementBase.PropertyNotSetObject )
          return ( CellEditorDisplayConditions )value;

        if( this.IsCellEditorDisplayConditionsAmbient )
          return this.AmbientCellEditorDisplayConditions;

        return this.DefaultCellEditorDisplayConditions;
      }
      set
      {
        // license check: editors.
        GridControl control = this.GridControl;

        if( control != null )
        {
          control.VerifyLicense( FeatureID.CellEditorDisplayConditions );
        }
        else
        {
          Licenser.VerifyLicense( FeatureID.CellEditorDisplayConditions );
        }

        // Same-value assignments are ignored, so no invalidation or event happens for them.
        if( this.IsPropertyDefined( CellRow.CellEditorDisplayConditionsPropertyKey ) && value.Equals( this.GetPropertyValue( CellRow.CellEditorDisplayConditionsPropertyKey ) ) )
          return;

        this.SetPropertyValue( CellRow.CellEditorDisplayConditionsPropertyKey, value );

        // Do a complete invalidation since the CellEditorIsUserControl value impacts the height of the row...
        this.SmartInvalidate( true, true );

        this.OnCellEditorDisplayConditionsChanged( EventArgs.Empty );
      }
    }

    protected virtual CellEditorDisplayConditions DefaultCellEditorDisplayConditions
    {
      get
      {
        return Xceed.Grid.CellEditorDisplayConditions.None;
      }
    }

    protected virtual CellEditorDisplayConditions AmbientCellEditorDisplayConditions
    {
      get
      {
        // Only a GroupBase ambient parent supplies a value. A row whose ambient parent is anything
        // else, or null, uses the default.
        GroupBase parentGroup = this.AmbientParent as GroupBase;

        if( parentGroup != null )
          return parentGroup.CellEditorDisplayConditions;

        return this.DefaultCellEditorDisplayConditions;
      }
    }

    [ Browsable( false ) ]
    public virtual bool IsCellEditorDisplayConditionsAmbient
    {
      get
      {
        return !this.IsPropertyDefined( CellRow.CellEditorDisplayConditionsPropertyKey );
      }
    }

    public void ResetCellEditorDisplayConditions()
    {
      if( this.IsPropertyDefined( CellRow.CellEditorDisplayConditionsPropertyKey ) )
      {
        this.RemovePropertyValue( CellRow.CellEditorDisplayConditionsPropertyKey );

        // Do a complete invalidation since the CellEditorIsUserControl value impacts the height of the row...
        this.SmartInvalidate( true, true );

        this.OnCellEditorDisplayConditionsChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// This method is internal rather than private, so code outside the class can also check
    /// whether the value was explicitly set.
    /// </summary>
    internal bool ShouldSerializeCellEditorDisplayConditions()
    {
      return this.IsPropertyDefined( CellRow.CellEditorDisplayConditionsPropertyKey );
    }

    [ Description( "Raised when the value of the CellEditorDisplayConditions property is changed." ) ]
    [ Category( "Property Changed" ) ]
    public event EventHandler CellEditorDisplayConditionsChanged
    {
      add
      {
        this.AddHandler( CellRow.CellEditorDisplayConditionsChangedEventKey, value );
      }

      remove
      {
        this.RemoveHandler( CellRow.CellEditorDisplayConditionsChangedEventKey, value );
      }
    }

    protected virtual void OnCellEditorDisplayConditionsChanged( EventArgs e )
    {
      this.RaiseEvent( CellRow.CellEditorDisplayConditionsChangedEventKey, e );
    }

    #endregion CellEditorDisplayConditions Property

    #region Cells Property
    [ Browsable( false ) ]
    [ DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
    public CellList Cells
    {
      get
      {
        // The row owns this list for its whole lifetime; the reference is assigned only in the
        // constructors.
        return m_cells;
      }
    }
    #endregion Cells Property

    [ Description( "Raised when the value of one of the cells in the row is changed." ) ]
    [ Category( "Data" ) ]
    public event EventHandler CellValueChanged
    {
      add
      {
        AddHandler( CellRow.m_cellValueChangedEventKey, value );
      }
      remove
      {
        RemoveHandler( CellRow.m_cellValueChangedEventKey, value );
      }
    }

    /// <summary>
    /// The handler receives a CancelEventArgs. Setting Cancel makes BeginEdit throw instead of
    /// entering edit mode.
    /// </summary>
    [ Description( @"Raised when the BeginEdit method is called to signal that the row is about to be edited." ) ]
    [ Category( @"Data" ) ]
    public event CancelEventHandler BeginningEdit
    {
      add
      {
        AddHandler( CellRow.BeginningEditEventKey, value );
      }
      remove
      {
        RemoveHandler( CellRow.BeginningEditEventKey, value );
      }
    }

    protected virtual void OnBeginningEdit( CancelEventArgs e )
    {
      RaiseEvent( CellRow.BeginningEditEventKey, e );
    }

    [ Description( "Raised when the CancelEdit method has been called to cancel the modifications made to the row." ) ]
    [ Category( "Data" ) ]
    public event EventHandler EditCanceled
    {
      add
      {
        AddHandler( CellRow.EditCanceledEventKey, value );
      }
      remove
      {
        RemoveHandler( CellRow.EditCanceledEventKey, value );
      }
    }

    protected virtual void OnEditCanceled( System.EventArgs e )
    {
      RaiseEvent( CellRow.EditCanceledEventKey, e );
    }

    [ Description( "Raised after the BeginningEdit event to signal that the row is being edited." ) ]
    [ Category( "Data" ) ]
    public event EventHandler EditBegun
    {
      add
      {
        AddHandler( CellRow.EditBegunEventKey, value );
      }
      remove
      {
        RemoveHandler( CellRow.EditBegunEventKey, value );
      }
    }

    protected virtual void OnEditBegun( System.EventArgs e )
    {
      RaiseEvent( CellRow.EditBegunEventKey, e );
    }

    [ Description( "Raised when the EndEdit method is called to signal that the row has finished being edited and that the changes are about to be committed." ) ]
    [ Category( "Data" ) ]
    public event CancelEventHandler EndingEdit
    {
      add
      {
        AddHandler( CellRow.EndingEditEventKey, value );
      }
      remove
      {
        RemoveHandler( CellRow.EndingEditEventKey, value );
      }
    }

    protected virtual void OnEndingEdit( System.ComponentModel.CancelEventArgs e )
    {
      RaiseEvent( CellRow.EndingEditEventKey, e );
    }

    /// <summary>
    /// Raised by EndEdit for any exception from EndingEdit or EndEditCore. Setting CancelEdit in
    /// the handler turns the failed end into a CancelEdit instead of an exception.
    /// </summary>
    [ Description( "Raised by the DataRowList.AddNew or EndEdit methods when the values of one of the cells in the DataRow does not pass the validation process." ) ]
    [ Category( "Data" ) ]
    public event RowValidationErrorEventHandler ValidationError
    {
      add
      {
        AddHandler( CellRow.RowValidationErrorEventKey, value );
      }
      remove
      {
        RemoveHandler( CellRow.RowValidationErrorEventKey, value );
      }
    }

    protected virtual void OnValidationError( RowValidationErrorEventArgs e )
    {
      RaiseEvent( CellRow.RowValidationErrorEventKey, e );
    }

    [ Description( "Raised when the row has finished being edited." ) ]
    [ Category( "Data" ) ]
    public event EventHandler EditEnded
    {
      add
      {
        AddHandler( CellRow.EditEndedEventKey, value );
      }
      remove
      {
        RemoveHandler( CellRow.EditEndedEventKey, value );
      }
    }

    protected virtual void OnEditEnded( System.EventArgs e )
    {
      RaiseEvent( CellRow.EditEndedEventKey, e );
    }

    /// <summary>
    /// Puts the row into edit mode in order to allow for the Cells to be edited.
    /// </summary>
    public void BeginEdit()
    {
      // Calling BeginEdit again while editing is a no-op, so the first snapshot stays the
      // reference point for CancelEdit.
      if( this.IsBeingEdited )
        return;

      CancelEventArgs e = new CancelEventArgs( false );

      this.OnBeginningEdit( e );

      // A cancellation is reported by throwing, so callers never continue as if the row were in
      // edit mode.
      if( e.Cancel )
      {
        throw new Xceed.Grid.GridException( "The row's attempt to begin edit has been cancelled." );
      }

      // The snapshot is taken only after the BeginningEdit handlers agree. A cancelled attempt
      // therefore leaves the row outside edit mode.
      this.BeginEditCore();

      RowSelector rowSelector = this.RowSelector;

      // The row selector is repainted so it reflects the row's new edit state.
      if( rowSelector != null )
        rowSelector.Invalidate();

      this.OnEditBegun( EventArgs.Empty );
    }

    /// <summary>
    /// Cancels any modifications made in edit mode for this row.
    /// </summary>
    public void CancelEdit()
    {
      // The InCancelEdit bit stops re-entry, for example when ending the active cell editor calls
      // back into CancelEdit on this row. The finally block always clears it.
      if( this.InCancelEdit || !this.IsBeingEdited )
        return;

      this.InCancelEdit = true;

      try
      {
        MasterGrid rootGrid = GetRootGrid();

        if( rootGrid != null )
        {
          //before to do anything, we stop the edition of the current cell
          Cell cell = rootGrid.EditingCell;
          // If the cell being edited belongs to this row, its editor is closed first. The argument
          // false discards the editor's pending value instead of committing it.
          if( ( cell != null ) && ( cell.ParentRow == this ) )
          {
            CellEditorManagerCore cellEditorManager = rootGrid.CellEditorManagerCore;
            if( cellEditorManager != null )
            {
              cellEditorManager.EndEdit( false );
            }
          }
        }

        object[] oldValuesArray = this.GetPropertyValue( CellRow.OldCellValueKey ) as object[];

        int cellsCount = m_cells.Count;
        ArrayList cellChangedIndex = new ArrayList( cellsCount );

        if( oldValuesArray != null )
        {
          // Finds the cells whose value differs from the snapshot. null and DBNull are compared by
          // reference; other values use Equals, so boxed 5 against boxed 5 counts as unchanged.
          for( int i = 0; i != cellsCount; i++ )
          {
            object newObject = m_cells[ i ].Value;
            if( ( newObject == null ) || ( newObject == DBNull.Value ) )
            {
              if( newObject != oldValuesArray[ i ] )
                cellChangedIndex.Add( i );
            }
            else
            {
              if( !newObject.Equals( oldValuesArray[ i ] ) )
                cellChangedIndex.Add( i );
            }
          }
          // Restores the changed cells and removes the snapshot, which ends edit mode.
          // Notifications are sent only afterwards, so listeners see the restored values.
          this.CancelEditCore( cellChangedIndex );


          if( cellChangedIndex.Count != 0 )
          {
            foreach( int column in cellChangedIndex )
            {
              m_cells[ column ].InvokeOnValueChanged( false );
            }

            // The data manager is not advised (false), and source is null, so every cell in the
            // row gets OnSiblingValueChanged before the row-level CellValueChanged fires.
            InvokeOnCellValueChanged( false, null );
          }
        }
        else
        {
          // With no snapshot array there is nothing to compare. An empty list is passed so that an
          // override of CancelEditCore still runs its own cancellation logic.
          this.CancelEditCore( cellChangedIndex );
        }

        this.SmartInvalidate( false, true );

        // Retrieve RowSelector after calling CancelAddOrEdit since it can change if the row was an insertionrow
        RowSelector rowSelector = this.RowSelector;

        if( rowSelector != null )
          rowSelector.Invalidate();

        // After the values are restored, the editor manager drops editors that are no longer
        // needed for this row and updates the values shown by the others.
        if( rootGrid != null )
        {
          CellEditorManagerCore cellEditorManager = rootGrid.CellEditorManagerCore;

          if( cellEditorManager != null )
            cellEditorManager.RemoveUnusedEditorAndUpdateValueOfOthers( this );
        }
      }
      finally
      {
        this.InCancelEdit = false;
      }

      // EditCanceled is raised after the re-entrancy bit is cleared. It is not raised if an
      // exception escaped the try block.
      this.OnEditCanceled( EventArgs.Empty );
    }

    public void EndEdit()
    {
      // Same re-entrancy and edit-mode guard as CancelEdit, using the separate InEndEdit bit.
      if( this.InEndEdit || !this.IsBeingEdited )
        return;

      this.InEndEdit = true;

      try
      {
        // If the grid is the row owner
        MasterGrid parentGrid = GetRootGrid();

        if( parentGrid != null )
        {
          //before to do anything, we stop the edition of the current cell
          Cell cell = parentGrid.EditingCell;
          // The active editor on this row is closed with commit (true), so its pending value is
          // part of the row before validation runs.
          if( ( cell != null ) && ( cell.ParentRow == this ) )
          {
            CellEditorManagerCore cellEditorManager = parentGrid.CellEditorManagerCore;
            if( cellEditorManager != null )
            {
              cellEditorManager.EndEdit( true );
            }
          }
        }

        bool cancelEnd = false;

        // A cancelled EndingEdit throws. The catch below then handles it like any other failure
        // from EndEditCore, so it is also reported through ValidationError.
        try
        {
          CancelEventArgs e = new CancelEventArgs();

          this.OnEndingEdit( e );

          if( e.Cancel )
          {
            throw new Xceed.Grid.GridException( "The row's attempt to end edit mode has been cancelled." );
          }

          this.EndEditCore();
        }
        catch( Exception ex )
        {
          // A GridValidationException is unwrapped, so the event arguments carry the underlying
          // cause rather than the wrapper.
          GridValidationException validationException = ex as GridValidationException;

          RowValidationErrorEventArgs errorEvent;

          if( validationException != null )
          {
            errorEvent = new RowValidationErrorEventArgs( validationException.InnerException );
          }
          else
          {
            errorEvent = new RowValidationErrorEventArgs( ex );
          }

          this.OnValidationError( errorEvent );

          // If the handler leaves CancelEdit false, the error propagates. An existing
          // GridValidationException is rethrown unchanged, and any other exception is wrapped. For
          // example, a FormatException from EndEditCore leaves as a GridValidationException, and
          // EditEnded is not raised.
          cancelEnd = errorEvent.CancelEdit;

          if( !cancelEnd )
          {
            if( validationException != null )
              throw;

            throw new GridValidationException( ex );
          }
        }


        // If the handler chose to cancel, the row reverts to its snapshot through CancelEdit.
        // Control then still reaches the EditEnded notification below.
        if( cancelEnd )
        {
          this.CancelEdit();
        }
        else
        {
          // Retrieve RowSelector after calling CancelAddOrEdit since it can change if the row was an insertionrow
          RowSelector rowSelector = this.RowSelector;

          if( rowSelector != null )
            rowSelector.Invalidate();

          if( parentGrid != null )
          {
            CellEditorManagerCore cellEditorManager = parentGrid.CellEditorManagerCore;

            if( cellEditorManager != null )
              cellEditorManager.RemoveUnusedEditorAndUpdateValueOfOthers( this );
          }
        }
      }
      finally
      {
        this.InEndEdit = false;
      }

      // Raised after the InEndEdit bit is cleared, on both the commit path and the
      // cancel-by-handler path.
      this.OnEditEnded( EventArgs.Empty );

      // For an insertion row, ending the edit also raises RowInserted for the row it last
      // inserted, after EditEnded.
      InsertionRow row = this as InsertionRow;
      if( ( row != null ) && ( row.PreviousInsertedRow != null ) )
      {
        RowInsertedEventArgs insertedArgs = new RowInsertedEventArgs( row.PreviousInsertedRow );
        row.OnRowInserted( insertedArgs );
      }
    }

    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal virtual void KeepDataForBeginEdit()
    {
      // The snapshot is taken only if none exists, so calling this again during the same edit
      // keeps the original values.
      if( this.GetOldValueArray() == GridElementBase.PropertyNotSetObject )
      {
        int cellsCount = m_cells.Count;
        // There is one slot per cell, by position. CancelEdit and CancelEditCore index this array
        // with the same positions, so the cell count must not change while the row is being
        // edited.
        object[] oldValues = new object[ cellsCount ];

        for( int i = 0; i < cellsCount; i++ )
        {
          oldValues[ i ] = m_cells[ i ].Value;
        }

        this.SetOldValueArray( oldValues );
      }
    }

    internal object GetOldValueArray()
    {
      return this.GetPropertyValue( CellRow.OldCellValueKey );
    }

    internal void SetOldValueArray( object[] value )
    {
      this.SetPropertyValue( CellRow.OldCellValueKey, value );
    }

    /// <summary>
    /// Re-points each real cell to the column at the same index. newColumns must have at least as
    /// many entries as the list has cells.
    /// </summary>
    internal void AssignNewColumnOnCells( Column[] newColumns )
    {
      int cellsCount = m_cells.Count;

      for( int i = 0; i < cellsCount; i++ )
      {
        // GetRawItem yields null for placeholder slots; those are skipped because they hold no
        // cell to update.
        Cell cell = m_cells.GetRawItem( i ) as Cell;

        if( cell != null )
          cell.SetParentColumn( newColumns[ i ] );
      }
    }

    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal override GridElementAccessibleObject CreateAccessibilityInstance()
    {
      return new CellRowAccessibleObject( this );
    }

    #region Elements Display
    protected internal virtual void PaintErrorState( GridPaintEventArgs e )
    {
      // The error state is painted with the same visual style as the row's normal state.
      this.PaintVisualStyle( e );
    }

    protected internal override void PaintSelectedState( GridPaintEventArgs e )
    {
      Graphics graphics = e.Graphics;
      // Saving a graphics container means the clip region changed below is restored by
      // EndContainer, even if painting throws.
      System.Drawing.Drawing2D.GraphicsContainer containter = graphics.BeginContainer();

      try
      {
        Cell currentCell = this.GridControl.CurrentCell;

        // When ClipCurrentCellSelection is on and the current cell belongs to this row, that
        // cell's rectangle is excluded from the clip, so the selection highlight is not painted
        // over it.
        if( this.GridControl.ClipCurrentCellSelection && currentCell != null && m_cells.Contains( currentCell ) )
        {
          // The cell rectangle is converted from cell client coordinates to grid coordinates and
          // then to this row's client coordinates, which is the space the row paints in.
          Rectangle cellRectangle = this.GridRectangleToClient( currentCell.ClientRectangleToGrid( currentCell.ClientRectangle ) );
          graphics.SetClip( cellRectangle, System.Drawing.Drawing2D.CombineMode.Exclude );
        }

        base.PaintSelectedState( e );
      }
      finally
      {
        graphics.EndContainer( containter );
      }
    }

    protected internal override int GetFittedDisplayHeight( AutoHeightMode mode, Graphics graphics, bool printing )
    {
      if( graphics == null )
        throw new ArgumentNullException( "graphics" );
      if( mode == AutoHeightMode.None )
        throw new ArgumentException( "GetFittedHeight cannot be called with AutoHeightMode.None.", "mode" );

      // -1 marks that no cell has been measured yet. The fitted height is the tallest fitted
      // height among paintable cells in paintable columns; for example, cells needing 18 and 22
      // give 22.
      int totalCellHeight = -1;

      foreach( Cell cell in m_cells )
      {
        Column column = cell.ParentColumn;

        if( ( column != null ) && column.GetPaintableAssumingParentIsPaintable() && cell.GetPaintableAssumingParentIsPaintable() )
        {
          Borders cellBorders = cell.Borders;
          // Each cell is measured at its own display width inside its borders, so wrapping text
          // grows taller in narrow columns.
          int cellHeight = cell.GetFittedDisplayHeight( mode, cell.GetDisplayWidth( cellBorders ), graphics, printing );

          if( cellHeight > totalCellHeight )
          {
            totalCellHeight = cellHeight;
          }
        }
      }

      // When no cell is paintable, the height falls back to the font height rounded up plus 2. A
      // font height of 13.3 gives 14 + 2 = 16.
      if( totalCellHeight == -1 )
      {
        totalCellHeight = ( int )Math.Ceiling( ( double )this.Font.GetHeight( graphics ) ) + 2;
      }

      return totalCellHeight;
    }
    #endregion Elements Display

    /// <summary>
    /// When true, AttachCellsWithColumns checks cell values against their column's DataType and
    /// throws on a mismatch. This base class never enforces it.
    /// </summary>
    protected internal virtual bool EnforceCellDataTypes
    {
      get
      {
        return false;
      }
    }

    protected virtual void OnCellValueChanged( System.EventArgs e )
    {
      RaiseEvent( CellRow.m_cellValueChangedEventKey, e );
    }

    protected virtual void BeginEditCore()
    {
      // Entering edit mode is only the snapshot here. Because IsBeingEdited tests for the
      // snapshot, an override that skips this call leaves the row outside edit mode.
      this.KeepDataForBeginEdit();
    }

    protected virtual void CancelEditCore( ArrayList cellChangedIndex )
    {
      // A missing snapshot means there is nothing to restore; in that case the snapshot key is
      // also left untouched.
      object[] oldValues = this.GetPropertyValue( CellRow.OldCellValueKey ) as object[];

      if( oldValues == null )
        return;

      // Values are restored only while the row belongs to a grid. Either way the snapshot is
      // removed below, so the row always leaves edit mode.
      if( this.ParentGrid != null )
      {
        int cellChangedCount = cellChangedIndex.Count;

        for( int i = 0; i != cellChangedCount; i++ )
        {
          int cellChanged = ( int )cellChangedIndex[ i ];
          object nextObject = m_cells[ cellChanged ].Value;
          object currentObject = oldValues[ cellChanged ];

          bool res = false;

          // Each listed index is checked again before writing, so a cell that already holds its
          // old value is not set again.
          if( nextObject == null )
            res = ( nextObject != currentObject );
          else
            res = !nextObject.Equals( currentObject );

          if( res )
            m_cells[ cellChanged ].InternalSetValue( currentObject );
        }
      }

      this.RemovePropertyValue( CellRow.OldCellValueKey );
    }

    protected virtual void EndEditCore()
    {
      // Committing keeps the current cell values and only drops the snapshot, which takes the row
      // out of edit mode.
      this.RemovePropertyValue( CellRow.OldCellValueKey );
    }

    protected internal override void OnMouseEnter( System.EventArgs e )
    {
      // checkMouse is false because entering the row already means the pointer is over it.
      this.SetErrorToolTips( this.ErrorDescription, false );
      base.OnMouseEnter( e );
    }

    protected internal override void OnMouseLeave( System.EventArgs e )
    {
      // Removal is deferred to the next Application.Idle. A SetErrorToolTips call before then
      // unsubscribes the pending removal, so moving between elements does not make the tool tip
      // flicker.
      this.DelayedRemoveErrorToolTips();
      base.OnMouseLeave( e );
    }

    internal void InvokeOnCellValueChanged( bool adviseDataManager, Xceed.Grid.Cell source )
    {
      // Only DataRow instances reach this with true (the assert in InvokeOnDataRowsChanged expects
      // a DataRow). CancelEdit passes false because restoring a snapshot is not a data change.
      if( adviseDataManager )
      {
        this.InvokeOnDataRowsChanged();
      }

      // notify other cells (ColumnManager.Cells) that the value has changed ...
      int count = m_cells.Count;

      for( int i = 0; i < count; i++ )
      {
        // Placeholder slots and the cell that caused the change are skipped. Every other cell is
        // told that a sibling changed, for example so dependent cells can refresh.
        Xceed.Grid.Cell cell = m_cells.GetRawItem( i ) as Xceed.Grid.Cell;

        if( ( cell != null ) && ( cell != source ) )
        {
          cell.OnSiblingValueChanged( System.EventArgs.Empty );
        }
      }

      this.OnCellValueChanged( EventArgs.Empty );
    }

    private void InvokeOnDataRowsChanged()
    {
      DataRow thisAsDataRow = this as DataRow;
      Debug.Assert( thisAsDataRow != null );

      if( thisAsDataRow != null )
      {
        DetailGrid parentGrid = thisAsDataRow.ParentGrid;

        // The data manager is told of a Modified change only outside edit mode; during an edit the
        // change is reported when the edit ends. The row is passed as both the start and the end
        // of the affected range.
        if( ( parentGrid != null ) && ( !thisAsDataRow.IsBeingEdited ) )
        {
          parentGrid.DataManager.InvokeOnDataRowsChanged( new DataRowsChangedEventArgs( DataRowsChangedType.Modified, thisAsDataRow, thisAsDataRow ) );
        }
      }
    }

    [ EditorBrowsable( EditorBrowsableState.Never ) ]
    public bool InputValidatorValidateAndSetErrorParameters( System.Delegate validationDelegate, bool validateChildren, bool validateInvisibleElements, Object[] ignoredElements, Icon errorIcon, Int32 blinkRate, ErrorBlinkStyle blinkStyle )
    {
      // Returning true means "valid". Validation is skipped when children are excluded, or when
      // invisible elements are excluded and this row is not paintable.
      if( !validateChildren || ( !validateInvisibleElements && ( !this.GetPaintableAssumingParentIsPaintable() ) ) )
        return ( true );

      MasterGrid rootGrid = GetRootGrid();

      if( rootGrid != null )
      {
        // The error display settings are copied to the root grid before validating, so cells that
        // fail use this blink rate, icon and style.
        rootGrid.ErrorBlinkRate = blinkRate;
        rootGrid.ErrorIcon = errorIcon;
        rootGrid.ErrorBlinkStyle = blinkStyle;

        bool ignore = false;

        if( ignoredElements != null )
        {
          Type type = this.GetType();

          for( int i = 0;i < ignoredElements.Length;i++ )
          {
            // An element is ignored when the list holds this exact instance or its exact runtime
            // Type. A base type in the list does not match a derived row.
            if( ignoredElements[ i ].Equals( this ) || ignoredElements[ i ].Equals( type ) )
            {
              ignore = true;
              break;
            }

          }
        }

        if( !ignore )
          return ( this.InputValidatorValidate( validationDelegate, true, validateInvisibleElements, ignoredElements ) );
      }

      // Without a root grid, or when the row itself is ignored, the row counts as valid.
      return ( true );
    }

    internal bool InputValidatorValidate( System.Delegate validationDelegate, bool validateChildren, bool validateInvisibleElements, Object[] ignoredElements )
    {
      bool isValid = true;

      if( m_cells != null )
      {
        for( int cellIndex = 0, cellsCount = m_cells.Count; cellIndex < cellsCount; cellIndex++ )
        {
          Cell cell = m_cells[ cellIndex ];

          // Cells that cannot be painted are skipped unless invisible elements are to be validated
          // too.
          if( validateInvisibleElements || cell.GetCanBePaintableAssumingParentIsPaintable() )
          {
            bool ignore = false;

            if( ignoredElements != null )
            {
              Type type = cell.GetType();

              for( int i = 0;i < ignoredElements.Length;i++ )
              {
                if( ignoredElements[ i ].Equals( cell ) || ignoredElements[ i ].Equals( type ) )
                {
                  ignore = true;
                  break;
                }

              }
            }

            if( !ignore )
            {
              // &= is used instead of stopping at the first failure, so every eligible cell still
              // runs its validation and can show its own error.
              isValid &= cell.InputValidatorValidate( validationDelegate, validateChildren, validateInvisibleElements, ignoredElements );
            }
          }
        }
      }

      return ( isValid );
    }

    bool InEndEdit
    {
      get
      {
        // Bit 16 of m_flag marks an EndEdit in progress; the low 16 bits hold the batch count.
        return ( ( m_flag & InEndEditMask ) != 0 );
      }
      set
      {

        if( value )
        {
          m_flag |= InEndEditMask;
        }
        else
        {
          m_flag &= ~InEndEditMask;
        }
      }
    }

    bool InCancelEdit
    {
      get
      {
        // Bit 17 of m_flag marks a CancelEdit in progress.
        return ( ( m_flag & InCancelEditMask ) != 0 );
      }
      set
      {

        if( value )
        {
          m_flag |= InCancelEditMask;
        }
        else
        {
          m_flag &= ~InCancelEditMask;
        }
      }
    }

    internal bool InBatchInitialization
    {
      get
      {
        // Any non-zero count means cell-to-column linking is deferred.
        return ( this.BatchInitialisationCount != 0 );
      }
    }

    internal int BatchInitialisationCount
    {
      get
      {
        return ( this.m_flag & BatchInitialisationCountMask );
      }
      set
      {
        // Only the low 16 bits change, so the two edit bits are kept. Values outside 0 to 65535
        // wrap: 65536 stores 0, and -1 stores 65535.
        this.m_flag = ( this.m_flag & ~BatchInitialisationCountMask ) | ( value & BatchInitialisationCountMask );
      }
    }

    internal int ErrorBlinkingRemaining
    {
      get
      {
        if( this.IsPropertyDefined( ErrorBlinkingRemainingPropertyKey ) )
          return ( int )this.GetPropertyValue( ErrorBlinkingRemainingPropertyKey );
        return ( 0 );
      }
      set
      {
        // A count of zero removes the key, so rows that are not blinking keep no entry in the
        // property bag.
        if( value == 0 )
        {
          this.RemovePropertyValue( ErrorBlinkingRemainingPropertyKey );
        }
        else
        {
          this.SetPropertyValue( ErrorBlinkingRemainingPropertyKey, value );
        }
      }
    }

    internal void SetErrorToolTips( string errorDescription, bool checkMouse )
    {
      // Any pending idle removal is cancelled first; otherwise a removal queued by OnMouseLeave
      // could clear the tool tip just shown.
      Application.Idle -= new EventHandler( this.RemoveErrorToolTips );

      GridControl gridControl = this.GridControl;
      DetailGrid parentGrid = this.ParentGrid;

      if( ( gridControl != null ) && ( parentGrid != null ) )
      {
        // Shown only when there is error text and the grid's ErrorBehaviors include RowToolTip.
        if( ( errorDescription != string.Empty ) && ( ( ( gridControl.ErrorBehaviors & ErrorBehaviors.RowToolTip ) != 0 ) ) )
        {
          // With checkMouse set, the pointer must be inside the row's visible rectangle;
          // converting the mouse position into the row's client coordinates allows that test.
          if( !checkMouse || ( gridControl.PaintManager.GetVisualElementVisibleRectangle( this ).Contains( this.PointToClient( Control.MousePosition ) ) ) )
          {
            Cell cell = gridControl.GetVisualGridElementAtPoint( gridControl.PointToClient( Control.MousePosition ) ) as Cell;

            // A cell under the pointer that has its own error tool tip takes precedence over the
            // row's.
            if( ( cell == null ) || ( !cell.HaveErrorToolTips ) )
            {
              ToolTip toolTip = this.GetPropertyValue( CellRow.ToolTipPropertyKey ) as ToolTip;

              // The tool tip is created on first use and kept in the property bag. It appears
              // after 80 ms, AutoPopDelay 0 applies ToolTip's default pop-up time, and it shows
              // even when the form is inactive.
              if( toolTip == null )
              {
                toolTip = new ToolTip();
                toolTip.InitialDelay = 80;
                toolTip.AutoPopDelay = 0;
                toolTip.ShowAlways = true;
                this.SetPropertyValue( CellRow.ToolTipPropertyKey, toolTip );
              }

              // The tool tip is attached to the whole grid control, and the text is set only when
              // it differs, so the visible tip is not reset on every mouse move.
              if( toolTip.GetToolTip( gridControl ) != errorDescription )
              {
                //replace text.
                toolTip.SetToolTip( gridControl, errorDescription );
              }

              return;
            }
          }
        }

        // Every branch that does not show a tool tip ends by removing any existing one.
        this.RemoveErrorToolTips( null, null );
      }
      else
      {
        this.RemoveErrorToolTips( null, null );
      }
    }

    internal void DelayedRemoveErrorToolTips()
    {
      Application.Idle -= new EventHandler( this.RemoveErrorToolTips );
      Application.Idle += new EventHandler( this.RemoveErrorToolTips );
    }

    /// <summary>
    /// The signature matches Application.Idle. The handler unsubscribes itself first, so a deferred
    /// removal runs at most once.
    /// </summary>
    private void RemoveErrorToolTips( object sender, System.EventArgs e )
    {
      Application.Idle -= new EventHandler( this.RemoveErrorToolTips );

      // remove any "old" error tool tip.
      if( this.IsPropertyDefined( CellRow.ToolTipPropertyKey ) )
      {
        // The tool tip is cleared of all its texts and disposed, and its key is removed, so the
        // next SetErrorToolTips call creates a fresh one.
        ToolTip toolTip = this.GetPropertyValue( ToolTipPropertyKey ) as ToolTip;

        //clean the tooltip object.
        toolTip.RemoveAll();

        //clean the tooltip object.
        toolTip.Dispose();

        RemovePropertyValue( ToolTipPropertyKey );
      }
    }

    internal override VisualGridElement.ColorToPaint.ColorType CalculateColorType( GridControl gridControl, ErrorBehaviors errorBehaviors )
    {
      // is the grid in an error validation state?
      if( ( ( errorBehaviors & ( ErrorBehaviors.RowBlink | ErrorBehaviors.RowColor ) ) != 0 )
        && ( this.ErrorDescription != string.Empty ) )
      {
        int blinkCount = this.ErrorBlinkingRemaining;

        // Error color applies steadily under RowColor once no blinks remain, or under RowBlink
        // when the remaining count is odd. A count of 3 paints the error color and 2 paints the
        // normal color, which gives the blink.
        if( ( ( errorBehaviors & ErrorBehaviors.RowColor ) != 0 ) && ( blinkCount == 0 )
          || ( ( errorBehaviors & ErrorBehaviors.RowBlink ) != 0 ) && ( ( blinkCount % 2 ) == 1 ) )
          return ( VisualGridElement.ColorToPaint.ColorType.Error );
      }

      // Without an active error, the colour is chosen by the base class as usual.
      return base.CalculateColorType( gridControl, errorBehaviors );
    }

    /// <summary>
    /// Gives the same answer as the error branch of CalculateColorType, as a boolean: true when the
    /// row would currently be shown in its error color.
    /// </summary>
    internal bool GetErrorUIState()
    {
      if( this.ErrorDescription == string.Empty )
        return false;

      ErrorBehaviors errorBehaviors = this.GridControl.ErrorBehaviors;

      if( ( errorBehaviors & ( ErrorBehaviors.RowBlink | ErrorBehaviors.RowColor ) ) != 0 )
      {
        int blinkCount = this.ErrorBlinkingRemaining;
        if( ( ( errorBehaviors & ErrorBehaviors.RowColor ) != 0 ) && ( blinkCount == 0 )
          || ( ( errorBehaviors & ErrorBehaviors.RowBlink ) != 0 ) && ( ( blinkCount % 2 ) == 1 ) )
          return true;
      }
      return false;
    }

    internal void AddCell( Column column )
    {
      // During batch initialization the new column is not linked; the final AttachCellsWithColumns
      // links every column at once.
      if( this.BatchInitialisationCount != 0 )
        return;

      this.AttachCellWithColumn( column );
    }

    internal void RemoveCell( Column column )
    {
      try
      {
        // no notification should be fired when the cell should be
        // attached again with attachcellswithcolumns.
        this.BatchInitialisationCount++;

        int index;
        // In a matched list the cell sits at the column's index; otherwise its position has to be
        // looked up, and -1 means this row holds nothing for the column.
        if( m_cells.MatchWithColumn )
        {
          index = column.Index;
        }
        else
        {
          index = m_cells.GetIndexFromColumn( column );
        }

        if( index != -1 )
        {
          Cell cell = m_cells.GetRawItem( index ) as Cell;

          if( cell != null )
          {
            // A real cell is detached from the column before it leaves the list. An empty slot
            // only has its placeholder removed.
            cell.SetParentColumn( null );
            m_cells.InternalRemoveAt( index );
          }
          else
          {
            m_cells.RemovePlaceHolderAt( index );
          }
        }
      }
      finally
      {
        this.BatchInitialisationCount--;
      }
    }

    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal override void ParentGridChanged( DetailGrid oldParentGrid )
    {
      DetailGrid parentGrid = this.ParentGrid;

      // On leaving a grid, the cells are unlinked from its columns.
      if( parentGrid == null )
      {

        m_cells.DetachCellsFromColumns();

        if( oldParentGrid != null )
        {
          // we are suppose to call the match the BeginEnds() of all the BeginInit call we 
          // did before.
          if( ( this.BatchInitialisationCount != 0 ) )
          {
            oldParentGrid.EndInit();
          }
        }
      }
      else
      {
        // we are suppose to call the match the BeginEnds() of all the BeginInit call we 
        // did before.
        if( this.BatchInitialisationCount == 0 )
        {
          this.AttachCellsWithColumns( parentGrid );
        }
        else
        {
          parentGrid.BeginInit();
        }
      }
    }

    private void AttachCellsWithColumns( DetailGrid parentGrid )
    {
      // Nothing is done when the cells already match the columns or there is no grid to match
      // against.
      if( m_cells.MatchWithColumn || ( parentGrid == null ) )
        return;

      ColumnList columns = parentGrid.Columns;
      int count = columns.Count;

      // we want to avoid to many notification when we insert item in the CellList
      // for each column if there is missing cells.

      m_cells.FirstUnlinkedCellIndex = 0;
      // Setting the flag before the loop makes AttachCellWithColumn move each found cell to its
      // column index. With the boundary at 0, every cell starts out as unlinked.
      m_cells.MatchWithColumn = true;

      // cache the strong reference to the column. For all the columns there is not
      // currently a cell. (we don't want it to be garbage collected)
      int count2 = m_cells.Count;
      // This local array holds the cells the list currently references strongly, keeping them
      // alive while unlinked weak entries are cleaned up and cells are moved.
      Cell[] strongRefs = new Cell[ m_cells.Count ];
      for( int i = 0; i < count2; i++ )
      {
        bool isStrongRef = false;
        Cell cell = m_cells.GetRawItem( i, out isStrongRef ) as Cell;
        if( isStrongRef && cell != null )
        {
          strongRefs[ i ] = cell;
        }
      }

      // The cleanup runs with the batch count raised, so the list sends no notifications during
      // it.
      this.BatchInitialisationCount++;
      try
      {
        m_cells.CleanUpUnlinkedWeakCells();
      }
      finally
      {
        this.BatchInitialisationCount--;
      }

      bool enforceCellDataTypes = this.EnforceCellDataTypes;

      bool isDataRow = ( this is DataRow );
      bool isInsertionRow = ( this is InsertionRow );

      // Columns are attached in index order, so the linked range grows from position 0 and each
      // cell ends up at its column's index.
      for( int i = 0; i != count; i++ )
      {
        Column column = columns[ i ];
        this.AttachCellWithColumn( column );

        // Only for an insertion row: its IdleValue is converted to the column's DataType when the
        // types are not assignable, and the row is rejected if the conversion fails.
        if( isInsertionRow )
        {
          Cell tempCell = this.m_cells[ i ];
          InsertionCell insertionCell = ( InsertionCell )tempCell;
          object idleValue = insertionCell.IdleValue;

          if( ( idleValue != null ) && !( column.DataType.IsAssignableFrom( idleValue.GetType() ) ) )
          {
            try
            {
              object newIdleValue = XceedConvert.ChangeType( idleValue, column.DataType );
              insertionCell.IdleValue = newIdleValue;
            }
            catch( Exception e )
            {
              throw new Xceed.Grid.GridException( @"An invalid InsertionCell IdleValue was found while adding the row to a grid. The " + tempCell.FieldName + " cell's IdleValue must be convertible to type " + tempCell.ParentColumn.DataType.ToString() + ".", e );
            }
          }
        }

        if( enforceCellDataTypes )
        {
          // The type check covers rows that are neither data nor insertion rows, and any row's
          // cell in a column that is not a DataBoundColumn.
          if( !isDataRow && !isInsertionRow || !( column is DataBoundColumn ) )
          {
            // We can potentially get messed up values if the row and the columns DataIndex/Collumn
            // names do not correspond perfectly.

            object cellValue;

            // A data row's value is read through the grid's DataManager, using the row index and
            // the column's DataIndex, rather than from the cell.
            if( isDataRow )
            {
              DataRow thisAsDataRow = this as DataRow;
              cellValue = parentGrid.DataManager.GetDataCellValue( thisAsDataRow, thisAsDataRow.Index, column.DataIndex, column is DataBoundColumn );
            }
            else
            {
              cellValue = this.m_cells[ i ].Value;
            }

            // A null value always passes; any other value must be assignable to the column's
            // DataType or the row is rejected.
            if( ( cellValue != null ) && !( column.DataType.IsAssignableFrom( cellValue.GetType() ) ) )
            {
              throw new Xceed.Grid.GridException( @"An invalid cell value was found while adding the row to a grid. The " + column.FieldName + " cell's value must be of type " + column.DataType.ToString() + "." );
            }
          }
        }
      }

      // all move is now done, promote all reference of the Unlinked cell
      // to strong this will have the effect multiple time on the same
      // cell list! this could be optimized by keeping the index in a private cell list
      // to differentiate the lastly promoted range.
      // (bad performance, but should not happens often)
      count = m_cells.Count;
      // Cells at or beyond the boundary matched no column. They are promoted so the list keeps
      // them alive after the strongRefs array is dropped.
      for( int i = m_cells.FirstUnlinkedCellIndex; i < count; i++ )
      {
        m_cells.PromoteToStrongRef( i );
      }

      // no need to keep strong reference of the cell anymore.
      strongRefs = null;

      // Recomputing the grid rectangles makes layout reflect the new cell set.
      parentGrid.UpdateRectangles();
    }

    private void AttachCellWithColumn( Column column )
    {
      // No notification should be fired when the cell should be
      // attached again with AttachCellsWithColumns

      this.BatchInitialisationCount++;
      try
      {
        // The match is made by field name among the cells not yet linked; -1 means the row has no
        // cell for this column.
        int cellsIndex = m_cells.FindUnlinkedColumnIndex( column.FieldName );

        if( cellsIndex == -1 )
        {
          // A placeholder is inserted at the column's index, keeping later cell positions aligned
          // with their columns.
          m_cells.InsertPlaceHolder( column.Index );
          return;
        }

        // don't "move" cell if the cell list do not have all the cells
        if( m_cells.MatchWithColumn )
        {
          int columnIndex = column.Index;

          if( cellsIndex == columnIndex )
          {
            // cell is already at the correct position and the unlinked columns cells are now
            // "included" and have to go passed the move.
            m_cells.FirstUnlinkedCellIndex++;
          }
          else
          {
            // move the cells to get the cell to the good column index
            m_cells.Move( cellsIndex, columnIndex );

            // Example: with the boundary at 2, the cell for column 2 is found at 5 and moved to 2.
            // It now sits at the boundary, which advances to 3.
            if( columnIndex == m_cells.FirstUnlinkedCellIndex )
            {
              // the cells ahead of the our now attached column are included.
              m_cells.FirstUnlinkedCellIndex++;
            }
          }

          // attach the cell to the right column
          Cell cell = m_cells[ columnIndex ];
          // The cell is read by position after the move, so it is the one now at the column's
          // index.
          cell.SetParentColumn( column );
        }
      }
      finally
      {
        this.BatchInitialisationCount--;
      }
    }

    void ISupportInitialize.BeginInit()
    {
      // on the first iteration invalidate all the existing Cell sitting in the CellList by 
      // removing the reference on the column and Changing (Cell.ParentColumn = null). This prevent
      // Cell to perform certain action when they are no longer linked with a column
      if( BatchInitialisationCount == 0 )
      {
        DetailGrid grid = ParentGrid;
        // the parent should not participate in the grid linking anymore since we are
        // linking/unlinking all the cells.
        if( grid != null )
          grid.BeginInit();

        m_cells.MatchWithColumn = false;
        m_cells.FirstUnlinkedCellIndex = 0;
      }
      // Nested calls only raise the count; the counter must stay below 65536 to fit its 16-bit
      // field.
      BatchInitialisationCount++;
    }

    void ISupportInitialize.EndInit()
    {
      // An EndInit without a matching BeginInit is ignored instead of driving the count negative.
      if( BatchInitialisationCount > 0 )
      {
        BatchInitialisationCount--;

        if( BatchInitialisationCount == 0 )
        {
          try
          {
            // Cells are linked against whatever grid the row belongs to at this point. The grid's
            // batch is ended in the finally block even if linking throws, for example on a type
            // mismatch.
            AttachCellsWithColumns( ParentGrid );
          }
          finally
          {
            // the title can again participate in the grid linking
            DetailGrid grid = ParentGrid;
            if( grid != null )
              grid.EndInit();
          }
        }
      }
    }



    #region attributes
    /// <summary>
    /// Each key is a distinct object instance used as an identity in the element's property and
    /// event storage. Keys need no value, only uniqueness.
    /// </summary>
    private static readonly object FitHeightToEditorsPropertyKey = new object();
    private static readonly object FitHeightToEditorsChangedEventKey = new object();
    private static readonly object AllowCellNavigationPropertyKey = new object();
    private static readonly object AllowCellNavigationChangedEventKey = new object();
    private static readonly object ShowFixedColumnSplitterPropertyKey = new object();
    private static readonly object ShowFixedColumnSplitterChangedEventKey = new object();
    private static readonly object ErrorDescriptionPropertyKey = new object();
    private static readonly object ErrorDescriptionChangedEventKey = new object();
    private static readonly object CellEditorDisplayConditionsPropertyKey = new object();
    private static readonly object CellEditorDisplayConditionsChangedEventKey = new object();

    private static readonly object m_cellValueChangedEventKey = new object();
    private static readonly object BeginningEditEventKey = new object();
    private static readonly object EditCanceledEventKey = new object();
    private static readonly object EditBegunEventKey = new object();
    private static readonly object EndingEditEventKey = new object();
    private static readonly object RowValidationErrorEventKey = new object();
    private static readonly object EditEndedEventKey = new object();
    private static readonly object ErrorBlinkingRemainingPropertyKey = new object();
    private static readonly object ToolTipPropertyKey = new object();

    /// <summary>
    /// m_flag layout: bits 0 to 15 hold the batch count, bit 16 is InEndEdit and bit 17 is
    /// InCancelEdit.
    /// </summary>
    private static int BatchInitialisationCountMask = 0xFFFF;
    private static int InEndEditMask = 0x10000;
    private static int InCancelEditMask = 0x20000;

    /// <summary>
    /// One entry per cell position, which may be a real cell or a placeholder; positions match
    /// column indexes when the list is matched.
    /// </summary>
    private CellList m_cells;
    private int m_flag;
    /// <summary>
    /// Its presence in the property bag both stores the old-value snapshot and signals edit mode.
    /// </summary>
    private static readonly object OldCellValueKey = new object();
    #endregion
  }
}
