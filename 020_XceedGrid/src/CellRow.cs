/*
 * Implements the base grid row that owns a list of cells, keeps them paired with the parent grid's
 * columns, and runs a row-level edit transaction. BeginEdit stores a snapshot of every cell value
 * in the property bag, and the presence of that snapshot is what marks the row as being edited.
 * CancelEdit restores changed cells from the snapshot, EndEdit discards it, and EndEdit routes any
 * failure through the ValidationError event. Cell-to-column pairing is put off while a
 * batch-initialization counter is nonzero; that counter shares one int with two re-entrancy bits.
 * When the counter drops back to zero, the cells are paired again by field name. The row's error
 * text, which is built from the cells when not set, drives tooltips, blinking and error coloring.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Security.Permissions;
using System.Text;
using Xceed.Grid.Collections;
using System.Windows.Forms;
using Xceed.Utils;

namespace Xceed.Grid
{
  /// <summary>
  /// DefaultEvent makes CellValueChanged the event a designer opens by default, and
  /// ToolboxItem(false) keeps this abstract row out of the toolbox.
  /// </summary>
  [
   DefaultEvent( "CellValueChanged" ),
   ToolboxItem( false ),
   Designer( "Xceed.Grid.Design.CellRowDesigner, Xceed.Grid.v4.2.Design, Version=4.2.17275.15070, Culture=neutral, PublicKeyToken=ba83ff368b7563c6" ),
   Description( "A row in the grid or group." )
  ]
  public abstract class CellRow : Row, ISupportInitialize
  {
    #region CONSTRUCTORS

    /// <summary>
    /// Creates the cell list owned by this row. Cells are paired with columns later, through
    /// AttachCellsWithColumns or AddCell.
    /// </summary>
    protected CellRow()
      : base()
    {
      m_cells = new CellList( this, 8 );
    }

    protected CellRow( RowSelector rowSelector )
      : base( rowSelector )
    {
      m_cells = new CellList( this, 8 );
    }

    /// <summary>
    /// Copies only the template's linked slots. With MatchWithColumn required,
    /// FirstUnlinkedCellIndex counts the leading cells already paired with columns by index. The
    /// new list is sized to that count and marked as matched from the start, and DetachFromTemplate
    /// then fills those slots.
    /// </summary>
    protected CellRow( CellRow template )
      : base( template )
    {
      // A template whose cells are not paired slot-for-slot cannot be copied this way, so it is
      // rejected. This is the case during batch initialization, when BeginInit clears
      // MatchWithColumn.
      if( !template.m_cells.MatchWithColumn )
      {
        throw new InvalidOperationException( "An attempt was made to create a CellRow from a template that does not have the same amount as cells as there are columns in the grid." );
      }

      CellList templateCells = template.m_cells;
      int validCount = templateCells.FirstUnlinkedCellIndex;
      m_cells = new CellList( this, validCount, true );

      m_cells.MatchWithColumn = true;
      m_cells.FirstUnlinkedCellIndex = validCount;
    }

    #region DetachFromTemplate Internal Method

    /// <summary>
    /// InheritanceDemand limits overriding to assemblies signed with the given strong-name key. The
    /// method rebuilds each linked cell of the origin row as a fresh instance owned by this row, in
    /// slot order. Slots whose raw item is not a Cell are left as they are. ParentGrid must already
    /// be set, because each new cell is bound to the grid column with the same index, which relies
    /// on the matched slot-equals-column-index pairing.
    /// </summary>
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal override void DetachFromTemplate( GridElementBase origin, bool copyEvents, Hashtable clonedTemplateList, bool cloningTemplate )
    {
      base.DetachFromTemplate( origin, copyEvents, clonedTemplateList, cloningTemplate );

      CellList originCells = ( ( CellRow )origin ).Cells;

      for( int i = 0; i < originCells.FirstUnlinkedCellIndex; i++ )
      {
        bool isWeakReference;
        object rawItem = originCells.GetRawItem( i, out isWeakReference );

        Cell cellAtIndex = rawItem as Cell;

        if( cellAtIndex != null )
        {
          // Parent row and slot are set before the origin cell's settings are copied onto the new
          // cell, and the column is bound last.
          Cell newCell = cellAtIndex.CreateInstance();
          newCell.SetParentRow( this );
          m_cells.ArraySetItem( i, newCell );

          newCell.DetachFromTemplate( cellAtIndex, copyEvents, clonedTemplateList, cloningTemplate );

          newCell.SetParentColumn( ParentGrid.Columns[ i ] );

          // Be sure the cell is a strong reference.
          if( !isWeakReference )
          {
            // A slot that was weakly held in the origin keeps whatever form the list stored; only
            // slots that were strong in the origin are promoted.
            m_cells.PromoteToStrongRef( i );
          }
        }
      }
    }

    #endregion

    protected internal abstract Cell CreateCell( Column parentColumn );

    protected internal abstract Type CellType
    {
      get;
    }

    #endregion

    /// <summary>
    /// Stored in the property bag only when set explicitly; otherwise DefaultFitHeightToEditors
    /// applies. Any change asks the parent grid to recompute element rectangles, because the row's
    /// height can depend on it.
    /// </summary>
    [
    ApplyToDesigner( true ),
    Category( "Appearance" ),
    Description( "Indicates if the height of the row should be adjusted to fit the editors of the row's cells." ),
    RefreshProperties( RefreshProperties.All ),
    ]
    public bool FitHeightToEditors
    {
      get
      {
        object val = this.GetPropertyValue( FitHeightToEditorsPropertyKey );
        if( val != GridElementBase.PropertyNotSetObject )
          return ( bool )val;
        return this.DefaultFitHeightToEditors;
      }
      set
      {
        // Assigning the value already stored explicitly does nothing and raises no event.
        // Assigning the default while unset still stores it, which makes it serialize.
        if( this.IsPropertyDefined( FitHeightToEditorsPropertyKey ) && value.Equals( this.GetPropertyValue( FitHeightToEditorsPropertyKey ) ) )
          return;

        this.SetPropertyValue( FitHeightToEditorsPropertyKey, value );

        DetailGrid parentGrid = this.ParentGrid;
        if( parentGrid != null )
          parentGrid.UpdateRectangles();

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
    /// Acts only when a value was set explicitly, so resetting an unset property raises no changed
    /// event.
    /// </summary>
    public void ResetFitHeightToEditors()
    {
      if( this.IsPropertyDefined( FitHeightToEditorsPropertyKey ) )
      {
        this.RemovePropertyValue( FitHeightToEditorsPropertyKey );

        DetailGrid parentGrid = this.ParentGrid;
        if( parentGrid != null )
          parentGrid.UpdateRectangles();

        this.OnFitHeightToEditorsChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Design-time serialization hook: only explicitly set values are written.
    /// </summary>
    private bool ShouldSerializeFitHeightToEditors()
    {
      return this.IsPropertyDefined( FitHeightToEditorsPropertyKey );
    }

    /// <summary>
    /// Used only for its identity as a property-bag key; a new object cannot collide with any other
    /// key.
    /// </summary>
    private static readonly object FitHeightToEditorsPropertyKey = new object();

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the FitHeightToEditors property is changed" )
    ]
    public event EventHandler FitHeightToEditorsChanged
    {
      add
      {
        this.AddHandler( FitHeightToEditorsChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( FitHeightToEditorsChangedEventKey, value );
      }
    }

    protected virtual void OnFitHeightToEditorsChanged( EventArgs e )
    {
      this.RaiseEvent( FitHeightToEditorsChangedEventKey, e );
    }

    private static readonly object FitHeightToEditorsChangedEventKey = new object();

    [
    Category( "Behavior" ),
    Description( "Indicates if it is possible to navigate from cell to cell in the row." ),
    ]
    public bool AllowCellNavigation
    {
      get
      {
        // Resolution order is the explicit value, then the ambient value, then
        // DefaultAllowCellNavigation. In this class IsAllowCellNavigationAmbient is true whenever
        // no value is set, so the default branch is reached only when a derived class overrides
        // that property. The ambient lookup itself falls back to the default when the row has no
        // parent grid.
        object val = this.GetPropertyValue( AllowCellNavigationPropertyKey );
        if( val != GridElementBase.PropertyNotSetObject )
          return ( bool )val;

        // If not set, return the "ambient" value, that is the value of the parent grid's AllowCellNavigation.
        if( this.IsAllowCellNavigationAmbient )
          return this.AmbientAllowCellNavigation;

        // Default value.
        return this.DefaultAllowCellNavigation;
      }

      set
      {
        if( this.IsPropertyDefined( AllowCellNavigationPropertyKey ) && value.Equals( this.GetPropertyValue( AllowCellNavigationPropertyKey ) ) )
          return;

        this.SetPropertyValue( AllowCellNavigationPropertyKey, value );

        this.OnAllowCellNavigationChanged( EventArgs.Empty );
      }
    }

    protected virtual bool AmbientAllowCellNavigation
    {
      get
      {
        DetailGrid parentGrid = this.ParentGrid;
        if( parentGrid != null )
        {
          return parentGrid.AllowCellNavigation;
        }
        else
        {
          return this.DefaultAllowCellNavigation;
        }
      }
    }

    /// <summary>
    /// True exactly when no explicit value is stored. Overrides decide whether the getter consults
    /// the ambient grid value.
    /// </summary>
    [Browsable( false )]
    public virtual bool IsAllowCellNavigationAmbient
    {
      get
      {
        return !this.IsPropertyDefined( AllowCellNavigationPropertyKey );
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
    /// Clearing the explicit value makes the row follow the parent grid again, or the default when
    /// it has no grid. Unlike ResetFitHeightToEditors, no layout update is requested.
    /// </summary>
    public void ResetAllowCellNavigation()
    {
      if( this.IsPropertyDefined( AllowCellNavigationPropertyKey ) )
      {
        this.RemovePropertyValue( AllowCellNavigationPropertyKey );
        this.OnAllowCellNavigationChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeAllowCellNavigation()
    {
      return this.IsPropertyDefined( AllowCellNavigationPropertyKey );
    }

    private static readonly object AllowCellNavigationPropertyKey = new object();

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the AllowCellNavigation property is changed" )
    ]
    public event EventHandler AllowCellNavigationChanged
    {
      add
      {
        this.AddHandler( AllowCellNavigationChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( AllowCellNavigationChangedEventKey, value );
      }
    }

    protected virtual void OnAllowCellNavigationChanged( EventArgs e )
    {
      this.RaiseEvent( AllowCellNavigationChangedEventKey, e );
    }

    private static readonly object AllowCellNavigationChangedEventKey = new object();

    [
    Category( "Behavior" ),
    Description( "Indicates when the grid's or a detail grid's fixed column splitter is displayed." ),
    ]
    public ShowFixedColumnSplitter ShowFixedColumnSplitter
    {
      get
      {
        // There is no ambient level here: unset rows use DefaultShowFixedColumnSplitter whatever
        // the grid is set to.
        object val = this.GetPropertyValue( ShowFixedColumnSplitterPropertyKey );
        if( val != GridElementBase.PropertyNotSetObject )
          return ( ShowFixedColumnSplitter )val;
        return this.DefaultShowFixedColumnSplitter;
      }
      set
      {
        if( this.IsPropertyDefined( ShowFixedColumnSplitterPropertyKey ) && value.Equals( this.GetPropertyValue( ShowFixedColumnSplitterPropertyKey ) ) )
          return;

        this.SetPropertyValue( ShowFixedColumnSplitterPropertyKey, value );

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
      if( this.IsPropertyDefined( ShowFixedColumnSplitterPropertyKey ) )
      {
        this.RemovePropertyValue( ShowFixedColumnSplitterPropertyKey );
        this.OnShowFixedColumnSplitterChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeShowFixedColumnSplitter()
    {
      return this.IsPropertyDefined( ShowFixedColumnSplitterPropertyKey );
    }

    private static readonly object ShowFixedColumnSplitterPropertyKey = new object();

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the ShowFixedColumnSplitter property is changed" )
    ]
    public event EventHandler ShowFixedColumnSplitterChanged
    {
      add
      {
        this.AddHandler( ShowFixedColumnSplitterChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( ShowFixedColumnSplitterChangedEventKey, value );
      }
    }

    protected virtual void OnShowFixedColumnSplitterChanged( EventArgs e )
    {
      this.RaiseEvent( ShowFixedColumnSplitterChangedEventKey, e );
    }

    private static readonly object ShowFixedColumnSplitterChangedEventKey = new object();

    /// <summary>
    /// The old-value snapshot in the property bag doubles as the editing flag. BeginEditCore
    /// creates it, and EndEditCore and CancelEditCore remove it.
    /// </summary>
    [
     Browsable( false ),
     DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
    ]
    public bool IsBeingEdited
    {
      get
      {
        return this.IsPropertyDefined( OldCellValueKey );
      }
    }

    /// <summary>
    /// An explicit value overrides the text built from the cells' errors. Setting null clears the
    /// explicit value, while setting an empty string explicitly hides cell errors at row level.
    /// When attached, the setter also updates tooltips, the blinking list and repaint.
    /// </summary>
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
    Browsable( false )]
    public string ErrorDescription
    {
      get
      {
        object description = this.GetPropertyValue( ErrorDescriptionPropertyKey );
        if( description != GridElementBase.PropertyNotSetObject )
          return ( string )description;

        return this.DefaultErrorDescription;
      }
      set
      {
        // The feature license is checked before any state changes, through the grid control when
        // attached and through the static licenser otherwise.
        GridControl parentControl = this.GridControl;
        if( parentControl != null )
          parentControl.VerifyLicense( FeatureID.ErrorDescription );
        else
          Licenser.VerifyLicense( FeatureID.ErrorDescription );

        // Null means "use the computed description", so it clears the explicit value instead of
        // storing null.
        if( value == null )
        {
          ResetErrorDescription();
          return;
        }

        if( this.IsPropertyDefined( ErrorDescriptionPropertyKey ) && value.Equals( this.GetPropertyValue( ErrorDescriptionPropertyKey ) ) )
          return;

        this.SetPropertyValue( ErrorDescriptionPropertyKey, value );

        // Without a grid control only the value is stored and the event raised; tooltips, blinking
        // and repaint all need the control.
        if( parentControl != null )
        {
          ErrorBehaviors errorBehaviors = parentControl.ErrorBehaviors;
          RowSelector rowSelector = this.RowSelector;

          // checkMouse is true, so the row's own tooltip is shown only if the mouse is currently
          // over the row's visible area.
          rowSelector.SetErrorToolTips( value, true );
          this.SetErrorToolTips( value, true );

          // An explicit empty string stops blinking for both the row and its selector, even when
          // some cells still report errors.
          if( value == String.Empty )
          {
            parentControl.RemoveBlinkingErrorElement( rowSelector );
            parentControl.RemoveBlinkingErrorElement( this );
          }
          else
          {
            parentControl.SetBlinkingErrorElement( rowSelector );
            parentControl.SetBlinkingErrorElement( this );
          }

          // Only the elements whose look depends on the enabled error behaviors are repainted.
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

    /// <summary>
    /// After removal, the getter falls back to DefaultErrorDescription. The selector tooltip and
    /// blinking are therefore refreshed from the cells' combined errors rather than just cleared.
    /// Unlike the setter, this does not update the row's own tooltip, and it repaints the row
    /// selector whatever the error behaviors are.
    /// </summary>
    public void ResetErrorDescription()
    {
      if( this.IsPropertyDefined( ErrorDescriptionPropertyKey ) )
      {
        this.RemovePropertyValue( ErrorDescriptionPropertyKey );

        GridControl parentControl = this.GridControl;
        if( parentControl != null )
        {
          RowSelector rowSelector = this.RowSelector;
          string errorDescription = ErrorDescription;

          rowSelector.SetErrorToolTips( errorDescription, true );

          if( errorDescription == string.Empty )
          {
            parentControl.RemoveBlinkingErrorElement( rowSelector );
            parentControl.RemoveBlinkingErrorElement( this );
          }
          else
          {
            parentControl.SetBlinkingErrorElement( rowSelector );
            parentControl.SetBlinkingErrorElement( this );
          }

          rowSelector.Invalidate();
        }

        this.SmartInvalidate( false, false );
        this.OnErrorDescriptionChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Builds one entry for each cell with a non-empty error, as "ColumnTitle: message", leaving
    /// out the title when the cell has no column. Each entry is followed by two Environment.NewLine
    /// values, and the last four characters are trimmed. With CRLF newlines, cell Name with
    /// "Required" and cell Age with "Too low" give "Name: Required", a blank line, then "Age: Too
    /// low". The result is the empty string when no cell reports an error.
    /// </summary>
    protected virtual string DefaultErrorDescription
    {
      get
      {
        StringBuilder errorDescriptionBuilder = new StringBuilder( 512 );

        int cellsCount = m_cells.Count;
        for( int i = 0; i < cellsCount; i++ )
        {
          Cell currentCell = m_cells[ i ];
          string cellErrorDescription = currentCell.ErrorDescription;
          if( cellErrorDescription != string.Empty )
          {
            Column cellParentColumn = currentCell.ParentColumn;
            if( cellParentColumn != null )
            {
              errorDescriptionBuilder.Append( cellParentColumn.Title );
              errorDescriptionBuilder.Append( ": " );
            }

            errorDescriptionBuilder.Append( cellErrorDescription );
            errorDescriptionBuilder.Append( Environment.NewLine );
            errorDescriptionBuilder.Append( Environment.NewLine );
          }
        }

        if( errorDescriptionBuilder.Length > 0 )
        {
          errorDescriptionBuilder.Remove( errorDescriptionBuilder.Length - 4, 4 );
          return errorDescriptionBuilder.ToString();
        }
        else
          return string.Empty;
      }
    }

    private bool ShouldSerializeErrorDescription()
    {
      return this.IsPropertyDefined( ErrorDescriptionPropertyKey );
    }

    private static readonly object ErrorDescriptionPropertyKey = new object();

    [Category( "Property Changed" ),
    Description( "Raised when the value of the ErrorDescription property is changed." )]
    public event EventHandler ErrorDescriptionChanged
    {
      add
      {
        this.AddHandler( ErrorDescriptionChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( ErrorDescriptionChangedEventKey, value );
      }
    }

    protected virtual void OnErrorDescriptionChanged( EventArgs e )
    {
      this.RaiseEvent( ErrorDescriptionChangedEventKey, e );
    }

    private static readonly object ErrorDescriptionChangedEventKey = new object();

    [
    Category( "Behavior" ),
    Description( "Represents under what conditions cell editors are displayed." ),
    ApplyToDesigner( true )
    ]
    public CellEditorDisplayConditions CellEditorDisplayConditions
    {
      get
      {
        // Same explicit, ambient, default order as AllowCellNavigation, except that the ambient
        // source is the AmbientParent when it is a GroupBase.
        object val = this.GetPropertyValue( CellEditorDisplayConditionsPropertyKey );
        if( val != GridElementBase.PropertyNotSetObject )
          return ( CellEditorDisplayConditions )val;

        if( this.IsCellEditorDisplayConditionsAmbient )
          return this.AmbientCellEditorDisplayConditions;

        return this.DefaultCellEditorDisplayConditions;
      }
      set
      {
        GridControl parentControl = this.GridControl;
        if( parentControl != null )
          parentControl.VerifyLicense( FeatureID.CellEditorDisplayConditions );
        else
          Licenser.VerifyLicense( FeatureID.CellEditorDisplayConditions );

        if( this.IsPropertyDefined( CellEditorDisplayConditionsPropertyKey ) && value.Equals( this.GetPropertyValue( CellEditorDisplayConditionsPropertyKey ) ) )
          return;

        this.SetPropertyValue( CellEditorDisplayConditionsPropertyKey, value );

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
        // A row whose AmbientParent is not a GroupBase gets the default, None.
        GroupBase parentGroup = this.AmbientParent as GroupBase;
        if( parentGroup != null )
        {
          return parentGroup.CellEditorDisplayConditions;
        }
        return this.DefaultCellEditorDisplayConditions;
      }
    }

    [Browsable( false )]
    public virtual bool IsCellEditorDisplayConditionsAmbient
    {
      get
      {
        return !this.IsPropertyDefined( CellEditorDisplayConditionsPropertyKey );
      }
    }

    public void ResetCellEditorDisplayConditions()
    {
      if( this.IsPropertyDefined( CellEditorDisplayConditionsPropertyKey ) )
      {
        this.RemovePropertyValue( CellEditorDisplayConditionsPropertyKey );
        this.SmartInvalidate( true, true );
        this.OnCellEditorDisplayConditionsChanged( EventArgs.Empty );
      }
    }

    internal bool ShouldSerializeCellEditorDisplayConditions()
    {
      return this.IsPropertyDefined( CellEditorDisplayConditionsPropertyKey );
    }

    private static readonly object CellEditorDisplayConditionsPropertyKey = new object();

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the CellEditorDisplayConditions property is changed." )
    ]
    public event EventHandler CellEditorDisplayConditionsChanged
    {
      add
      {
        this.AddHandler( CellEditorDisplayConditionsChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( CellEditorDisplayConditionsChangedEventKey, value );
      }
    }

    protected virtual void OnCellEditorDisplayConditionsChanged( EventArgs e )
    {
      this.RaiseEvent( CellEditorDisplayConditionsChangedEventKey, e );
    }

    private static readonly object CellEditorDisplayConditionsChangedEventKey = new object();

    /// <summary>
    /// Content serialization makes the designer write out the cells themselves rather than assign a
    /// new list.
    /// </summary>
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
    Browsable( false )]
    public CellList Cells
    {
      get
      {
        return m_cells;
      }
    }

    [
    Category( "Data" ),
    Description( "Raised when the value of one of the cells in the row is changed." )
    ]
    public event EventHandler CellValueChanged
    {
      add
      {
        this.AddHandler( m_cellValueChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( m_cellValueChangedEventKey, value );
      }
    }

    private static readonly object m_cellValueChangedEventKey = new object();

    [
    Category( "Data" ),
    Description( "Raised when the BeginEdit method is called to signal that the row is about to be edited." )
    ]
    public event CancelEventHandler BeginningEdit
    {
      add
      {
        this.AddHandler( BeginningEditEventKey, value );
      }
      remove
      {
        this.RemoveHandler( BeginningEditEventKey, value );
      }
    }

    protected virtual void OnBeginningEdit( CancelEventArgs e )
    {
      this.RaiseEvent( BeginningEditEventKey, e );
    }

    private static readonly object BeginningEditEventKey = new object();

    [
    Category( "Data" ),
    Description( "Raised when the CancelEdit method has been called to cancel the modifications made to the row." )
    ]
    public event EventHandler EditCanceled
    {
      add
      {
        this.AddHandler( EditCanceledEventKey, value );
      }
      remove
      {
        this.RemoveHandler( EditCanceledEventKey, value );
      }
    }

    protected virtual void OnEditCanceled( EventArgs e )
    {
      this.RaiseEvent( EditCanceledEventKey, e );
    }

    private static readonly object EditCanceledEventKey = new object();

    [
    Category( "Data" ),
    Description( "Raised after the BeginningEdit event to signal that the row is being edited." )
    ]
    public event EventHandler EditBegun
    {
      add
      {
        this.AddHandler( EditBegunEventKey, value );
      }
      remove
      {
        this.RemoveHandler( EditBegunEventKey, value );
      }
    }

    protected virtual void OnEditBegun( EventArgs e )
    {
      this.RaiseEvent( EditBegunEventKey, e );
    }

    private static readonly object EditBegunEventKey = new object();

    [
    Category( "Data" ),
    Description( "Raised when the EndEdit method is called to signal that the row has finished being edited and that the changes are about to be committed." )
    ]
    public event CancelEventHandler EndingEdit
    {
      add
      {
        this.AddHandler( EndingEditEventKey, value );
      }
      remove
      {
        this.RemoveHandler( EndingEditEventKey, value );
      }
    }

    protected virtual void OnEndingEdit( CancelEventArgs e )
    {
      this.RaiseEvent( EndingEditEventKey, e );
    }

    private static readonly object EndingEditEventKey = new object();

    [
    Category( "Data" ),
    Description( "Raised by the DataRowList.AddNew or EndEdit methods when the values of one of the cells in the DataRow does not pass the validation process." )
    ]
    public event RowValidationErrorEventHandler ValidationError
    {
      add
      {
        this.AddHandler( RowValidationErrorEventKey, value );
      }
      remove
      {
        this.RemoveHandler( RowValidationErrorEventKey, value );
      }
    }

    protected virtual void OnValidationError( RowValidationErrorEventArgs e )
    {
      this.RaiseEvent( RowValidationErrorEventKey, e );
    }

    private static readonly object RowValidationErrorEventKey = new object();

    [Category( "Data" ),
    Description( "Raised when the row has finished being edited." )]
    public event EventHandler EditEnded
    {
      add
      {
        this.AddHandler( EditEndedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( EditEndedEventKey, value );
      }
    }

    protected virtual void OnEditEnded( EventArgs e )
    {
      this.RaiseEvent( EditEndedEventKey, e );
    }

    private static readonly object EditEndedEventKey = new object();

    /// <summary>
    /// Calling BeginEdit on a row already being edited does nothing and raises no events. If a
    /// BeginningEdit handler sets Cancel, this throws a GridException before any snapshot is taken.
    /// Otherwise BeginEditCore snapshots the values, the row selector is repainted, and EditBegun
    /// is raised.
    /// </summary>
    public void BeginEdit()
    {
      if( this.IsBeingEdited )
        return;

      CancelEventArgs cancelArgs = new CancelEventArgs( false );
      this.OnBeginningEdit( cancelArgs );

      if( cancelArgs.Cancel )
        throw new GridException( "The row's attempt to begin edit has been cancelled." );

      this.BeginEditCore();

      RowSelector rowSelector = this.RowSelector;
      if( rowSelector != null )
        rowSelector.Invalidate();

      this.OnEditBegun( EventArgs.Empty );
    }

    /// <summary>
    /// Rolls the row back to the snapshot taken at BeginEdit, and returns quietly when no edit is
    /// in progress. The InCancelEdit flag makes a re-entrant call during the rollback return at
    /// once. EditCanceled is raised only after the flag is cleared, and only if no exception
    /// escaped.
    /// </summary>
    public void CancelEdit()
    {
      if( this.InCancelEdit || !( this.IsBeingEdited ) )
        return;

      this.InCancelEdit = true;

      try
      {
        MasterGrid masterGrid = this.GetRootGrid();
        Cell editingCell;
        CellEditorManagerCore cellEditorManager;

        if( masterGrid != null )
        {
          editingCell = masterGrid.EditingCell;
          // Only an editor open on a cell of this row is closed. It is closed without committing,
          // so the comparison below works on the cells' stored values.
          if( editingCell != null && object.ReferenceEquals( editingCell.ParentRow, this ) )
          {
            cellEditorManager = masterGrid.CellEditorManagerCore;
            if( cellEditorManager != null )
              cellEditorManager.EndEdit( false );
          }
        }

        object[] oldValues = this.GetPropertyValue( OldCellValueKey ) as object[];

        int cellsCount = m_cells.Count;
        ArrayList cellChangedIndex = new ArrayList( cellsCount );

        // Changed indices are collected before restoring, so ValueChanged is raised only for cells
        // whose value really differed. Null and DBNull.Value are compared by reference, which
        // works because DBNull.Value is a single shared instance; other values use Equals.
        // Example: snapshot [1, "a", DBNull.Value] against current [1, "b", DBNull.Value] gives
        // the list [1].
        if( oldValues != null )
        {
          // oldValues is read by cell position and must have at least cellsCount entries.
          for( int i = 0; i != cellsCount; i++ )
          {
            object currentCellValue = m_cells[ i ].Value;

            if( ( currentCellValue == null ) || ( currentCellValue == DBNull.Value ) )
            {
              if( currentCellValue != oldValues[ i ] )
                cellChangedIndex.Add( i );
            }
            else
            {
              if( !( currentCellValue.Equals( oldValues[ i ] ) ) )
              {
                cellChangedIndex.Add( i );
              }
            }
          }

          this.CancelEditCore( cellChangedIndex );

          if( cellChangedIndex.Count != 0 )
          {
            foreach( int index in cellChangedIndex )
            {
              m_cells[ index ].InvokeOnValueChanged( false );
            }

            // adviseDataManager is false, so only sibling cells and CellValueChanged handlers hear
            // of the rollback, once for all changed cells together.
            this.InvokeOnCellValueChanged( false, null );
          }
        }
        else
        {
          // A snapshot that is not an object[] still goes through CancelEditCore, so derived
          // overrides run with an empty change list.
          this.CancelEditCore( cellChangedIndex );
        }

        this.SmartInvalidate( false, true );

        RowSelector rowSelector = this.RowSelector;
        if( rowSelector != null )
          rowSelector.Invalidate();

        if( masterGrid != null )
        {
          cellEditorManager = masterGrid.CellEditorManagerCore;
          if( cellEditorManager != null )
            cellEditorManager.RemoveUnusedEditorAndUpdateValueOfOthers( this );
        }
      }
      finally
      {
        this.InCancelEdit = false;
      }
      this.OnEditCanceled( EventArgs.Empty );
    }

    /// <summary>
    /// Commits the edit. Any editor open on this row is committed first, then EndingEdit may veto,
    /// and EndEditCore drops the snapshot. Any exception from the veto or from EndEditCore is
    /// reported through ValidationError. If a handler sets CancelEdit, the row is rolled back.
    /// Otherwise the exception propagates as a GridValidationException, rethrown as-is if it
    /// already is one, and EditEnded is not raised.
    /// </summary>
    public void EndEdit()
    {
      if( this.InEndEdit || !( this.IsBeingEdited ) )
        return;

      this.InEndEdit = true;

      try
      {
        MasterGrid masterGrid = this.GetRootGrid();
        Cell editingCell;
        CellEditorManagerCore cellEditorManager;

        // This commit runs outside the try below, so an exception thrown while committing the
        // editor skips ValidationError and propagates directly.
        if( masterGrid != null )
        {
          editingCell = masterGrid.EditingCell;
          if( editingCell != null && object.ReferenceEquals( editingCell.ParentRow, this ) )
          {
            cellEditorManager = masterGrid.CellEditorManagerCore;
            if( cellEditorManager != null )
              cellEditorManager.EndEdit( true );
          }
        }

        bool cancel = false;

        try
        {
          CancelEventArgs cancelArgs = new CancelEventArgs();
          this.OnEndingEdit( cancelArgs );

          if( cancelArgs.Cancel )
            throw new GridException( "The row's attempt to end edit mode has been cancelled." );

          this.EndEditCore();
        }
        catch( Exception ex )
        {
          GridValidationException gridValidationEx = ex as GridValidationException;

          RowValidationErrorEventArgs validationErrorArgs;

          // For an existing GridValidationException, the handler receives its inner exception
          // rather than the wrapper.
          if( gridValidationEx != null )
            validationErrorArgs = new RowValidationErrorEventArgs( gridValidationEx.InnerException );
          else
            validationErrorArgs = new RowValidationErrorEventArgs( ex );

          this.OnValidationError( validationErrorArgs );

          cancel = validationErrorArgs.CancelEdit;

          if( !cancel )
          {
            if( gridValidationEx != null )
              throw;
            else
              throw new GridValidationException( ex );
          }
        }

        // A rolled-back row still reaches EditEnded below, after CancelEdit has raised
        // EditCanceled. CancelEdit runs while InEndEdit is still set; that is allowed because it
        // checks only its own flag.
        if( cancel )
        {
          CancelEdit();
        }
        else
        {
          RowSelector rowSelector = this.RowSelector;
          if( rowSelector != null )
            rowSelector.Invalidate();

          if( masterGrid != null )
          {
            cellEditorManager = masterGrid.CellEditorManagerCore;
            if( cellEditorManager != null )
              cellEditorManager.RemoveUnusedEditorAndUpdateValueOfOthers( this );
          }
        }
      }
      finally
      {
        this.InEndEdit = false;
      }

      this.OnEditEnded( EventArgs.Empty );

      // If the previous InsertionCell did generate a new CellRow, we will be still in BeginEdit mode, and we must raise the RowInserted event here
      InsertionRow insertionRow = this as InsertionRow;
      if( insertionRow != null && insertionRow.PreviousInsertedRow != null )
      {
        RowInsertedEventArgs rowInsertedArgs = new RowInsertedEventArgs( insertionRow.PreviousInsertedRow );
        insertionRow.OnRowInserted( rowInsertedArgs );
      }
    }

    /// <summary>
    /// Bit 16 of m_flag, above the 16 bits that hold BatchInitialisationCount, so changing the
    /// count leaves it untouched.
    /// </summary>
    private bool InEndEdit
    {
      get
      {
        return ( m_flag & InEndEditMask ) != 0;
      }
      set
      {
        if( value )
          m_flag |= InEndEditMask;
        else
          m_flag &= ~InEndEditMask;
      }
    }

    /// <summary>
    /// Bit 17 of m_flag. It is independent of InEndEdit, so CancelEdit can run while EndEdit is
    /// still in progress.
    /// </summary>
    private bool InCancelEdit
    {
      get
      {
        return ( m_flag & InCancelEditMask ) != 0;
      }
      set
      {
        if( value )
          m_flag |= InCancelEditMask;
        else
          m_flag &= ~InCancelEditMask;
      }
    }

    /// <summary>
    /// By default the error state is painted like the normal visual style; derived rows may
    /// override this.
    /// </summary>
    protected internal virtual void PaintErrorState( GridPaintEventArgs e )
    {
      this.PaintVisualStyle( e );
    }

    /// <summary>
    /// Paints the selection over the whole row except the current cell when the grid clips
    /// current-cell selection. The graphics container limits the exclusion clip to this call.
    /// EndContainer in finally restores the caller's clip even if painting throws.
    /// </summary>
    protected internal override void PaintSelectedState( GridPaintEventArgs e )
    {
      Graphics graphics = e.Graphics;

      GraphicsContainer container = graphics.BeginContainer();

      try
      {
        Cell currentCell = this.GridControl.CurrentCell;

        if( this.GridControl.ClipCurrentCellSelection && ( currentCell != null ) && m_cells.Contains( currentCell ) )
        {
          // The cell's client rectangle is converted to grid coordinates and then to this row's
          // client coordinates, where the row paints.
          Rectangle cellRect = this.GridRectangleToClient( currentCell.ClientRectangleToGrid( currentCell.ClientRectangle ) );

          graphics.SetClip( cellRect, CombineMode.Exclude );
        }

        base.PaintSelectedState( e );
      }
      finally
      {
        graphics.EndContainer( container );
      }
    }

    /// <summary>
    /// The row height is the tallest fitted height among cells whose column and cell would both be
    /// painted. Each cell is measured at its display width inside its borders. -1 means no cell was
    /// measured; a row with no visible cells then uses the font height rounded up plus 2, so 13.3
    /// pixels becomes 14 + 2 = 16.
    /// </summary>
    protected internal override int GetFittedDisplayHeight( AutoHeightMode mode, Graphics graphics, bool printing )
    {
      if( graphics == null )
        throw new ArgumentNullException( "graphics" );

      // None means no fitting, so asking for a fitted height with it is a caller error.
      if( mode == AutoHeightMode.None )
        throw new ArgumentException( "GetFittedHeight cannot be called with AutoHeightMode.None.", "mode" );

      int fittedDisplayHeight = -1;

      foreach( Cell cell in m_cells )
      {
        Column cellParentColumn = cell.ParentColumn;

        if( ( cellParentColumn == null )
          || !cellParentColumn.GetPaintableAssumingParentIsPaintable()
          || !cell.GetPaintableAssumingParentIsPaintable() )
          continue;

        Borders cellBorders = cell.Borders;
        int iCellFittedHeight = cell.GetFittedDisplayHeight( mode, cell.GetDisplayWidth( cellBorders ), graphics, printing );

        if( iCellFittedHeight > fittedDisplayHeight )
          fittedDisplayHeight = iCellFittedHeight;
      }

      if( fittedDisplayHeight == -1 )
      {
        // No column in row is visible. 

        // Use default height, so we don't display a blank, really small row
        float defaultHeight = this.Font.GetHeight( graphics );
        fittedDisplayHeight = ( int )Math.Ceiling( defaultHeight ) + 2;
      }

      return fittedDisplayHeight;
    }

    /// <summary>
    /// False here. Derived rows that return true make AttachCellsWithColumns check cell values
    /// against the column data types.
    /// </summary>
    protected internal virtual bool EnforceCellDataTypes
    {
      get
      {
        return false;
      }
    }

    protected virtual void OnCellValueChanged( EventArgs e )
    {
      this.RaiseEvent( m_cellValueChangedEventKey, e );
    }

    /// <summary>
    /// IsBeingEdited becomes true only once a snapshot is stored, which this base step does through
    /// KeepDataForBeginEdit.
    /// </summary>
    protected virtual void BeginEditCore()
    {
      this.KeepDataForBeginEdit();
    }

    /// <summary>
    /// Writes snapshot values back into the cells listed in cellChangedIndex, then removes the
    /// snapshot, which ends the edit. Without a parent grid no values are restored, but the edit
    /// still ends. Each listed cell is checked again before writing, so a cell already back at its
    /// old value is not set again. A null current value is compared by reference and anything else
    /// with Equals.
    /// </summary>
    protected virtual void CancelEditCore( ArrayList cellChangedIndex )
    {
      object[] oldCellValueArray = this.GetPropertyValue( OldCellValueKey ) as object[];

      if( oldCellValueArray == null )
        return;

      if( this.ParentGrid != null )
      {
        int counter = cellChangedIndex.Count;

        for( int i = 0; i != counter; i++ )
        {
          int cellIndex = ( int )cellChangedIndex[ i ];
          object currentCellValue = m_cells[ cellIndex ].Value;
          object oldValue = oldCellValueArray[ cellIndex ];

          // We need to test the value and see if it is really different.
          bool doRestore = false;

          if( currentCellValue == null )
          {
            doRestore = currentCellValue != oldValue;
          }
          else
          {
            doRestore = !currentCellValue.Equals( oldValue );
          }

          if( doRestore )
          {
            // InternalSetValue does the restore; CancelEdit raises the row-level notifications
            // afterwards.
            m_cells[ cellIndex ].InternalSetValue( oldValue );
          }
        }
      }

      this.RemovePropertyValue( OldCellValueKey );
    }

    /// <summary>
    /// No value work is needed here, because dropping the snapshot is what ends the edit.
    /// </summary>
    protected virtual void EndEditCore()
    {
      this.RemovePropertyValue( OldCellValueKey );
    }

    /// <summary>
    /// Shows the row's error tooltip at once, without the mouse-position check.
    /// </summary>
    protected internal override void OnMouseEnter( System.EventArgs e )
    {
      this.SetErrorToolTips( this.ErrorDescription, false );

      base.OnMouseEnter( e );
    }

    /// <summary>
    /// Removal only waits for the next application idle. If SetErrorToolTips runs before then, it
    /// cancels the pending removal.
    /// </summary>
    protected internal override void OnMouseLeave( System.EventArgs e )
    {
      DelayedRemoveErrorToolTips();

      base.OnMouseLeave( e );
    }

    #region InputValidatorValidateAndSetErrorParameters Method ( Behavior )

    /// <summary>
    /// Returns true (valid) without validating when children are not to be validated. It does the
    /// same when invisible elements are skipped and this row would not be painted. Otherwise it
    /// copies the blink rate, icon and blink style onto the root grid. It then validates the cells,
    /// unless this row or its exact runtime type is in ignoredElements. A row outside any grid also
    /// counts as valid.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool InputValidatorValidateAndSetErrorParameters(
      Delegate validationDelegate
      , bool validateChildren
      , bool validateInvisibleElements
      , object[] ignoredElements
      , Icon errorIcon
      , int blinkRate
      , System.Windows.Forms.ErrorBlinkStyle blinkStyle )
    {
      if( !validateChildren || ( !validateInvisibleElements && !this.GetPaintableAssumingParentIsPaintable() ) )
        return true;

      MasterGrid masterGrid = this.GetRootGrid();

      if( masterGrid != null )
      {
        masterGrid.ErrorBlinkRate = blinkRate;
        masterGrid.ErrorIcon = errorIcon;
        masterGrid.ErrorBlinkStyle = blinkStyle;

        bool ignoreThisRow = false;

        if( ignoredElements != null )
        {
          Type thisType = this.GetType();

          for( int i = 0; i < ignoredElements.Length; i++ )
          {
            if( ignoredElements[ i ].Equals( this ) || ignoredElements[ i ].Equals( thisType ) )
            {
              ignoreThisRow = true;
              break;
            }
          }
        }

        if( !ignoreThisRow )
        {
          // validateChildren is known to be true here. The cells are validated with the caller's
          // rules for invisibility and ignored elements.
          return this.InputValidatorValidate( validationDelegate, true, validateInvisibleElements, ignoredElements );
        }

        return true;
      }

      return true;
    }

    /// <summary>
    /// ANDs the results of every eligible cell: cells that can be painted, or all cells when
    /// invisible elements are validated, and none that appear in ignoredElements by instance or
    /// exact type. &amp;= does not short-circuit, so each eligible cell is validated even after one
    /// fails.
    /// </summary>
    internal bool InputValidatorValidate( Delegate validationDelegate, bool validateChildren, bool validateInvisibleElements, object[] ignoredElements )
    {
      bool success = true;

      if( m_cells != null )
      {
        int cellsCount = m_cells.Count;

        for( int i = 0; i < cellsCount; i++ )
        {
          Cell cell = m_cells[ i ];

          if( validateInvisibleElements || cell.GetCanBePaintableAssumingParentIsPaintable() )
          {
            bool ignoreThisCell = false;

            if( ignoredElements != null )
            {
              Type cellType = cell.GetType();

              for( int j = 0; j < ignoredElements.Length; j++ )
              {
                if( ignoredElements[ j ].Equals( cell ) || ignoredElements[ j ].Equals( cellType ) )
                {
                  ignoreThisCell = true;
                  break;
                }
              }
            }

            if( !ignoreThisCell )
              success &= cell.InputValidatorValidate( validationDelegate, validateChildren, validateInvisibleElements, ignoredElements );
          }
        }
      }

      return success;
    }

    #endregion

    /// <summary>
    /// Error coloring replaces the normal color only when the row has error text and a row error
    /// behavior is on. RowColor applies it while no blinks remain; RowBlink applies it on odd
    /// remaining counts. With RowBlink alone, counts 3, 2, 1, 0 paint error, normal, error, normal;
    /// if RowColor is also on, 0 paints error.
    /// </summary>
    internal override VisualGridElement.ColorToPaint.ColorType CalculateColorType( GridControl gridControl, ErrorBehaviors errorBehaviors )
    {
      if( ( errorBehaviors & ( ErrorBehaviors.RowBlink | ErrorBehaviors.RowColor ) ) != 0 )
      {
        if( this.ErrorDescription != string.Empty )
        {
          int iErrorBlinkingRemaining = this.ErrorBlinkingRemaining;

          if( ( ( ( errorBehaviors & ErrorBehaviors.RowColor ) != 0 ) && ( iErrorBlinkingRemaining == 0 ) )
            || ( ( ( errorBehaviors & ErrorBehaviors.RowBlink ) != 0 ) && ( ( iErrorBlinkingRemaining % 2 ) == 1 ) ) )
          {
            return VisualGridElement.ColorToPaint.ColorType.Error;
          }
        }
      }

      return base.CalculateColorType( gridControl, errorBehaviors );
    }

    /// <summary>
    /// True while cell-column pairing is deferred. Nonzero counts come from
    /// ISupportInitialize.BeginInit and from the temporary increments around cell attachment,
    /// cleanup and removal.
    /// </summary>
    internal bool InBatchInitialization
    {
      get
      {
        return this.BatchInitialisationCount != 0;
      }
    }

    /// <summary>
    /// Zero is stored as absence from the property bag, so setting 0 and never setting read the
    /// same.
    /// </summary>
    internal int ErrorBlinkingRemaining
    {
      get
      {
        if( this.IsPropertyDefined( ErrorBlinkingRemainingPropertyKey ) )
          return ( int )this.GetPropertyValue( ErrorBlinkingRemainingPropertyKey );
        return 0;
      }
      set
      {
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

    private static readonly object ErrorBlinkingRemainingPropertyKey = new object();

    /// <summary>
    /// Shows the row error as a tooltip on the whole grid control, or removes it. It is shown only
    /// when several conditions hold: the row is in a grid, the text is non-empty and RowToolTip is
    /// on. The mouse must also be over the row's visible area when checkMouse is true, and the
    /// element under the mouse must not be a cell with its own error tooltip. In every other case
    /// the row's tooltip is removed. A pending idle removal is cancelled first.
    /// </summary>
    internal void SetErrorToolTips( string errorDescription, bool checkMouse )
    {
      Application.Idle -= new EventHandler( this.RemoveErrorToolTips );

      GridControl masterControl = this.GridControl;
      DetailGrid detailGrid = this.ParentGrid;

      if( ( masterControl != null ) && ( detailGrid != null ) )
      {
        if( ( errorDescription != string.Empty ) &&
            ( ( masterControl.ErrorBehaviors & Xceed.Grid.ErrorBehaviors.RowToolTip ) != 0 ) &&
          ( !checkMouse || masterControl.PaintManager.GetVisualElementVisibleRectangle( this ).Contains( this.PointToClient( Control.MousePosition ) ) ) )
        {
          Cell cellRect = masterControl.GetVisualGridElementAtPoint( masterControl.PointToClient( Control.MousePosition ) ) as Cell;

          if( ( cellRect == null ) || ( !cellRect.HaveErrorToolTips ) )
          {
            ToolTip toolTip;

            if( this.IsPropertyDefined( ToolTipPropertyKey ) )
            {
              toolTip = this.GetPropertyValue( ToolTipPropertyKey ) as ToolTip;
            }
            else
            {
              // Created when first needed and kept in the property bag until RemoveErrorToolTips
              // disposes it. InitialDelay is 80 ms, and ShowAlways lets it appear even when the
              // form is not active.
              toolTip = new ToolTip();
              toolTip.InitialDelay = 80;
              toolTip.AutoPopDelay = 0;
              toolTip.ShowAlways = true;

              this.SetPropertyValue( ToolTipPropertyKey, toolTip );
            }

            string previousToolTip = toolTip.GetToolTip( masterControl );

            // The same text is already set, so the tooltip is left alone.
            if( !( previousToolTip != errorDescription ) )
              return;

            toolTip.SetToolTip( masterControl, errorDescription );

            return;
          }

          // The cell under the mouse shows its own error tooltip, so the row's tooltip is removed.
          this.RemoveErrorToolTips( null, null );
          return;
        }
      }

      this.RemoveErrorToolTips( null, null );
    }

    /// <summary>
    /// Removing and then adding the same delegate leaves exactly one Idle subscription however
    /// often this runs. Delegates with the same target and method compare equal, so the removal
    /// matches.
    /// </summary>
    internal void DelayedRemoveErrorToolTips()
    {
      Application.Idle -= new EventHandler( this.RemoveErrorToolTips );
      Application.Idle += new EventHandler( this.RemoveErrorToolTips );
    }

    /// <summary>
    /// Unsubscribes itself first so it runs once per scheduling; it is also called directly with
    /// null arguments. The tooltip is disposed rather than just cleared, and the next
    /// SetErrorToolTips creates a new one.
    /// </summary>
    private void RemoveErrorToolTips( object sender, EventArgs e )
    {
      Application.Idle -= new EventHandler( this.RemoveErrorToolTips );

      if( this.IsPropertyDefined( ToolTipPropertyKey ) )
      {
        ToolTip toolTip = this.GetPropertyValue( ToolTipPropertyKey ) as ToolTip;
        toolTip.RemoveAll();
        toolTip.Dispose();

        this.RemovePropertyValue( ToolTipPropertyKey );
      }
    }

    private static readonly object ToolTipPropertyKey = new object();

    /// <summary>
    /// Tells the grid's data manager that this DataRow was modified; other row types are ignored.
    /// </summary>
    private void InvokeOnDataRowsChanged()
    {
      DataRow dataRow = this as DataRow;

      if( dataRow != null )
      {
        DetailGrid parentGrid = dataRow.ParentGrid;

        // If the DataRow is being edited (between BeginEdit and EndEdit calls), data is not yet committed, so no need to advise DataManager of change.
        if( ( parentGrid != null ) && !dataRow.IsBeingEdited )
          parentGrid.DataManager.InvokeOnDataRowsChanged( new DataRowsChangedEventArgs( DataRowsChangedType.Modified, dataRow, dataRow ) );
      }
    }

    /// <summary>
    /// While batching, columns are not attached one at a time; the full pass in
    /// AttachCellsWithColumns at the end of initialization covers them.
    /// </summary>
    internal void AddCell( Column column )
    {
      if( this.BatchInitialisationCount != 0 )
        return;

      this.AttachCellWithColumn( column );
    }

    /// <summary>
    /// The batch count is raised for the whole removal, so any AddCell reached in the meantime
    /// returns without attaching.
    /// </summary>
    internal void RemoveCell( Column column )
    {
      this.BatchInitialisationCount++;

      try
      {
        // Note that CellRow's cells do not necessarily have the same index as the Column they are associated to,
        // so we need to figure out the association differently if that is the case.
        int cellIndex;

        if( m_cells.MatchWithColumn )
        {
          cellIndex = column.Index;
        }
        else
        {
          cellIndex = m_cells.GetIndexFromColumn( column );
        }

        // -1 means the column has no slot here. A real Cell is unbound from its column before it
        // leaves the list; a slot holding no Cell is a placeholder and is removed as one.
        if( cellIndex != -1 )
        {
          object rawItem = m_cells.GetRawItem( cellIndex );

          Cell item = rawItem as Cell;

          if( item != null )
          {
            item.SetParentColumn( null );
            m_cells.InternalRemoveAt( cellIndex );
          }
          else
          {
            m_cells.RemovePlaceHolderAt( cellIndex );
          }
        }
      }
      finally
      {
        this.BatchInitialisationCount--;
      }
    }

    /// <summary>
    /// Keeps the cells paired with the current grid's columns. Leaving a grid unbinds every cell.
    /// If a batch initialization is open, the old grid gets EndInit here, because the row's own
    /// EndInit will later find no parent to call. Joining a grid attaches the cells at once outside
    /// batching. During batching the new grid gets BeginInit, which is balanced when the row's
    /// EndInit count reaches zero.
    /// </summary>
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal override void ParentGridChanged( DetailGrid oldParentGrid )
    {
      DetailGrid newParentGrid = this.ParentGrid;

      // We need to detach ourselves from the Columns
      if( newParentGrid == null )
      {
        m_cells.DetachCellsFromColumns();

        if( ( oldParentGrid != null ) && ( this.BatchInitialisationCount != 0 ) )
        {
          oldParentGrid.EndInit();
        }
      }
      else
      {
        // Initialize the Cells' Columns
        if( this.BatchInitialisationCount == 0 )
        {
          // Attach to the columns
          this.AttachCellsWithColumns( newParentGrid );
        }
        else
        {
          // Notify the grid that we are about to modify Cells and their Columns.
          newParentGrid.BeginInit();
        }
      }
    }


    /// <summary>
    /// Notifies, in order, the data manager (when asked, and only for a DataRow not being edited),
    /// every sibling cell except source, and the row's handlers. source may be null, as CancelEdit
    /// passes, and then every cell is notified.
    /// </summary>
    internal void InvokeOnCellValueChanged( bool adviseDataManager, Cell source )
    {
      if( adviseDataManager )
      {
        this.InvokeOnDataRowsChanged();
      }

      // First notify all sibling cells
      int cellsCount = m_cells.Count;
      for( int i = 0; i < cellsCount; i++ )
      {
        Cell sibling = m_cells.GetRawItem( i ) as Cell;

        // Sibling cannot be null if it is the source.
        if( ( sibling != null ) && ( !object.ReferenceEquals( sibling, source ) ) )
        {
          sibling.OnSiblingValueChanged( EventArgs.Empty );
        }
      }

      // Notify the row that the value of the cell changed (this method might be called even if the value has not changed).
      this.OnCellValueChanged( EventArgs.Empty );
    }

    /// <summary>
    /// Takes the snapshot only when none is stored. A snapshot already placed through
    /// SetOldValueArray is kept rather than overwritten. The array is indexed by cell position and
    /// holds each cell's value as read now.
    /// </summary>
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal virtual void KeepDataForBeginEdit()
    {
      object oldValuesArray = this.GetOldValueArray();

      // If the value is not set, we must create the array of old cell values.
      if( oldValuesArray == GridElementBase.PropertyNotSetObject )
      {
        int cellsCount = m_cells.Count;
        object[] oldValues = new object[ cellsCount ];

        for( int index = 0; index < cellsCount; index++ )
        {
          oldValues[ index ] = m_cells[ index ].Value;
        }

        this.SetOldValueArray( oldValues );
      }
    }

    /// <summary>
    /// Returns PropertyNotSetObject when no snapshot exists.
    /// </summary>
    internal object GetOldValueArray()
    {
      return this.GetPropertyValue( OldCellValueKey );
    }

    /// <summary>
    /// Storing any array here makes IsBeingEdited true.
    /// </summary>
    internal void SetOldValueArray( object[] value )
    {
      this.SetPropertyValue( OldCellValueKey, value );
    }

    /// <summary>
    /// Rebinds cells to columns by position: newColumns[i] becomes the column of slot i, so the
    /// array needs at least as many entries as the cell list.
    /// </summary>
    internal void AssignNewColumnOnCells( Column[] newColumns )
    {
      int cellsCount = m_cells.Count;

      for( int i = 0; i < cellsCount; i++ )
      {
        Cell realCell = m_cells.GetRawItem( i ) as Cell;

        // For some reason, it seems possible that the Cell is really null.
        if( realCell != null )
        {
          realCell.SetParentColumn( newColumns[ i ] );
        }
      }
    }

    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal override GridElementAccessibleObject CreateAccessibilityInstance()
    {
      return new CellRowAccessibleObject( this );
    }

    /// <summary>
    /// Same error-color rule as CalculateColorType, but returned as a bool with no inherited
    /// fallback. Once the row has error text, GridControl must not be null, because it is read
    /// without a check.
    /// </summary>
    internal bool GetErrorUIState()
    {
      if( this.ErrorDescription == string.Empty )
        return false;

      ErrorBehaviors errorBehaviors = this.GridControl.ErrorBehaviors;

      if( ( errorBehaviors & ( Xceed.Grid.ErrorBehaviors.RowBlink | Xceed.Grid.ErrorBehaviors.RowColor ) ) != 0 )
      {
        int iErrorBlinkingRemaining = this.ErrorBlinkingRemaining;

        if( ( ( ( errorBehaviors & Xceed.Grid.ErrorBehaviors.RowColor ) != 0 ) && ( iErrorBlinkingRemaining == 0 ) )
          || ( ( ( errorBehaviors & Xceed.Grid.ErrorBehaviors.RowBlink ) != 0 ) && ( iErrorBlinkingRemaining % 2 ) == 1 ) )
        {
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Low 16 bits of m_flag. The setter masks the value, so the count can never touch the edit
    /// bits. A count of 65536 would wrap to 0, and decrementing from 0 would give 65535.
    /// </summary>
    internal int BatchInitialisationCount
    {
      get
      {
        return m_flag & BatchInitialisationCountMask;
      }
      set
      {
        m_flag = ( ( m_flag & ~BatchInitialisationCountMask ) | ( value & BatchInitialisationCountMask ) );
      }
    }

    /// <summary>
    /// Only the outermost call acts. It puts the parent grid into initialization and marks every
    /// cell as unpaired, so AttachCellsWithColumns pairs them again by field name at the matching
    /// EndInit. Nested calls only raise the count.
    /// </summary>
    void ISupportInitialize.BeginInit()
    {
      if( this.BatchInitialisationCount == 0 )
      {
        DetailGrid parentGrid = this.ParentGrid;
        if( parentGrid != null )
          parentGrid.BeginInit();

        m_cells.MatchWithColumn = false;
        m_cells.FirstUnlinkedCellIndex = 0;
      }

      this.BatchInitialisationCount++;
    }

    /// <summary>
    /// Extra EndInit calls at zero are ignored. When the count returns to zero, the cells are
    /// paired with the parent's columns. The parent's EndInit runs in finally, so the grid leaves
    /// initialization even if pairing throws on an invalid value.
    /// </summary>
    void ISupportInitialize.EndInit()
    {
      if( this.BatchInitialisationCount > 0 )
      {
        this.BatchInitialisationCount--;

        if( this.BatchInitialisationCount == 0 )
        {
          try
          {
            this.AttachCellsWithColumns( this.ParentGrid );
          }
          finally
          {
            DetailGrid parentGrid = this.ParentGrid;
            if( parentGrid != null )
              parentGrid.EndInit();
          }
        }
      }
    }

    /// <summary>
    /// Pairs every cell with the grid's columns again. All cells are first marked as unlinked. Each
    /// column in order then claims its cell by field name or gets a placeholder, and optional type
    /// checks run. Finally the leftover unlinked cells become strong references. Nothing happens if
    /// the list is already matched or there is no grid.
    /// </summary>
    private void AttachCellsWithColumns( DetailGrid parentGrid )
    {
      if( m_cells.MatchWithColumn || ( parentGrid == null ) )
        return;

      ColumnList columns = parentGrid.Columns;
      int counter = columns.Count;

      m_cells.FirstUnlinkedCellIndex = 0;
      m_cells.MatchWithColumn = true;

      int cellsCount = m_cells.Count;
      // Holding weakly referenced cells in this local array keeps them reachable, so the garbage
      // collector cannot reclaim them during the cleanup and pairing below; the array is released
      // at the end.
      Cell[] temporaryCells = new Cell[ m_cells.Count ];

      for( int i = 0; i < cellsCount; i++ )
      {
        bool isWeakRef = false;
        Cell cell = m_cells.GetRawItem( i, out isWeakRef ) as Cell;

        // Save the weak refs into a temporary array.
        if( isWeakRef && cell != null )
        {
          temporaryCells[ i ] = cell;
        }
      }

      // The cleanup runs with the batch count raised, so AddCell is inactive during it.
      this.BatchInitialisationCount++;

      try
      {
        m_cells.CleanUpUnlinkedWeakCells();
      }
      finally
      {
        this.BatchInitialisationCount--;
      }

      bool enforceTypes = this.EnforceCellDataTypes;
      bool isDataRow = this is DataRow;
      bool isInsertionRow = this is InsertionRow;

      // Columns are handled in index order, which AttachCellWithColumn relies on to grow the
      // linked prefix one slot at a time.
      for( int i = 0; i != counter; i++ )
      {
        Column currentColumn = columns[ i ];

        this.AttachCellWithColumn( currentColumn );

        // If we are in a DataRow, we wont enforce the type, because it is really expensive and data might not be upto date
        // since some other controls like the DataStatusBar could have made some modification.

        if( isInsertionRow )
        {
          // Make sure every InsertionCell's IdleValue can be converted to its Column's DataType
          Cell cell = m_cells[ i ];
          // The cast requires every cell of an InsertionRow to be an InsertionCell.
          InsertionCell insertionCell = ( InsertionCell )cell;
          object idleValue = insertionCell.IdleValue;

          // An IdleValue that cannot be assigned to the column type is converted once here. If the
          // conversion fails, attaching stops with a GridException that names the field and wraps
          // the conversion error.
          if( ( idleValue != null ) && !currentColumn.DataType.IsAssignableFrom( idleValue.GetType() ) )
          {
            try
            {
              object newIdleValue = XceedConvert.ChangeType( idleValue, currentColumn.DataType );
              insertionCell.IdleValue = newIdleValue;
            }
            catch( Exception ex )
            {
              throw new GridException(
                "An invalid InsertionCell IdleValue was found while adding the row to a grid. The " + cell.FieldName + " cell's IdleValue must be convertible to type " + cell.ParentColumn.DataType.ToString() + ".", ex );
            }
          }
        }

        if( enforceTypes )
        {
          // && binds tighter than ||. Values are checked for every column in other row types. In
          // DataRows and InsertionRows, only columns that are not DataBoundColumn are checked.
          if( !isDataRow && !isInsertionRow || !( currentColumn is DataBoundColumn ) )
          {
            object cellValue;

            // A DataRow's value is read from the data manager, not from the cell.
            if( isDataRow )
            {
              DataRow asDataRow = ( object )this as DataRow;
              cellValue = parentGrid.DataManager.GetDataCellValue( asDataRow, asDataRow.Index, currentColumn.DataIndex, ( currentColumn is DataBoundColumn ) );
            }
            else
            {
              Cell cell = m_cells[ i ];

              cellValue = cell.Value;
            }

            // Null passes for any type. A string in an int column fails, since
            // typeof(int).IsAssignableFrom(typeof(string)) is false.
            if( ( cellValue != null ) && !currentColumn.DataType.IsAssignableFrom( cellValue.GetType() ) )
            {
              throw new GridException( "An invalid cell value was found while adding the row to a grid. The " + currentColumn.FieldName + " cell's value must be of type " + currentColumn.DataType.ToString() + "." );
            }
          }
        }
      }

      // Promote all the weak ref cells into strong ref cells.
      cellsCount = m_cells.Count;
      for( int i = m_cells.FirstUnlinkedCellIndex; i < cellsCount; i++ )
      {
        m_cells.PromoteToStrongRef( i );
      }

      temporaryCells = null;
      // parentGrid cannot be null here, because of the early return; the grid recomputes layout
      // now that cells and columns are paired.
      parentGrid.UpdateRectangles();
    }

    /// <summary>
    /// Pairs one column with the unlinked cell that has the same field name. If there is none, a
    /// placeholder is inserted at the column's index. In a matched list, a found cell is moved to
    /// the column's index, and the linked prefix grows when that index is its next slot. Example:
    /// unlinked cells [B, A] with columns A (0) and B (1). A is found at 1 and moved to 0, so
    /// FirstUnlinkedCellIndex goes to 1. B is then found at 1, already in place, and the index goes
    /// to 2.
    /// </summary>
    private void AttachCellWithColumn( Column column )
    {
      this.BatchInitialisationCount++;

      try
      {
        int foundIndex = m_cells.FindUnlinkedColumnIndex( column.FieldName );

        // If the Column's value does not exist, there is nothing in the CellArray to match with the column's value.
        if( foundIndex == -1 )
        {
          m_cells.InsertPlaceHolder( column.Index );
        }
        else
        {
          // If the index in the CellArray is still Matched with the Column's index, move the next Cell to its final index.
          if( m_cells.MatchWithColumn )
          {
            int columnIndex = column.Index;

            if( foundIndex == columnIndex )
            {
              m_cells.FirstUnlinkedCellIndex++;
            }
            else
            {
              m_cells.Move( foundIndex, columnIndex );

              if( columnIndex == m_cells.FirstUnlinkedCellIndex )
              {
                m_cells.FirstUnlinkedCellIndex++;
              }
            }

            // The cell now at the column's index is bound to the column. When the list is not
            // matched, a found cell is left unbound.
            m_cells[ columnIndex ].SetParentColumn( column );
          }
        }
      }
      finally
      {
        this.BatchInitialisationCount--;
      }
    }

    /// <summary>
    /// Packs BatchInitialisationCount (bits 0 to 15), InEndEdit (bit 16) and InCancelEdit (bit 17)
    /// into one field.
    /// </summary>
    private int m_flag = 0;

    private const int BatchInitialisationCountMask = 0x0000FFFF;

    private const int InEndEditMask = 0x00010000;
    private const int InCancelEditMask = 0x00020000;

    /// <summary>
    /// Set in every constructor and never reassigned in this class.
    /// </summary>
    private CellList m_cells;

    /// <summary>
    /// Key for the old-value snapshot; IsBeingEdited reports whether it is present.
    /// </summary>
    private static readonly object OldCellValueKey = new object();
  }
}
