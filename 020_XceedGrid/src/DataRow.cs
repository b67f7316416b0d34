/*
 * Represents one grid row bound to an item of its grid's data source, plus a small immutable
 * field-description record with value equality. The row finds its item through an index into the
 * grid's DataManager.DataList, where -1 means unbound. The row's edit transaction is coordinated
 * with that item: BeginEditCore opens an IEditableObject edit, and CancelEditCore and EndEditCore
 * roll back or commit through the DataManager, with its notifications muted while they run.
 * Appearance falls back to a template style chosen by the row's position. The row also owns its
 * child detail grids and pushes paint-state changes down to them.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Drawing;
using System.Security.Permissions;
using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;
using Xceed.UI;

namespace Xceed.Grid
{
  /// <summary>
  /// Immutable description of a field: name, display name, data type and read-only flag. The
  /// constructor rejects null for every reference member, so GetHashCode and Equals can dereference
  /// the fields without checks.
  /// </summary>
  internal class FieldDescriptor
  {
    private bool m_readOnly;
    private Type m_dataType;
    private string m_name;
    private string m_displayName;

    public FieldDescriptor( string name, string displayName, Type dataType, bool readOnly )
    {
      if( name == null )
        throw new ArgumentNullException( "name" );
      if( displayName == null )
        throw new ArgumentNullException( "displayName" );
      if( dataType == null )
        throw new ArgumentNullException( "dataType" );

      m_readOnly = readOnly;
      m_name = name;
      m_displayName = displayName;
      m_dataType = dataType;
    }

    public string Name
    {
      get
      {
        return m_name;
      }
    }

    public string DisplayName
    {
      get
      {
        return m_displayName;
      }
    }

    public Type DataType
    {
      get
      {
        return m_dataType;
      }
    }

    public bool ReadOnly
    {
      get
      {
        return m_readOnly;
      }
    }

    #region GetHashCode

    /// <summary>
    /// Combines the members with XOR, and the read-only flag flips a single high bit. Because XOR
    /// ignores order, a descriptor named "A" displayed as "B" hashes the same as one named "B"
    /// displayed as "A" when the type and flag match. Equals still tells those two apart.
    /// </summary>
    public override int GetHashCode()
    {
      int hashCode = 0;

      if( m_readOnly )
        hashCode ^= 0x40000000;

      hashCode ^= m_name.GetHashCode();
      hashCode ^= m_displayName.GetHashCode();
      hashCode ^= m_dataType.GetHashCode();

      return hashCode;
    }

    #endregion GetHashCode

    /// <summary>
    /// Null or any non-FieldDescriptor gives false. Strings compare by value and Types by identity,
    /// over the same four members the hash uses, so equal descriptors always hash alike.
    /// </summary>
    public override bool Equals( object obj )
    {
      FieldDescriptor other = obj as FieldDescriptor;
      if( other == null )
        return false;

      return m_readOnly == other.ReadOnly
        && m_name == other.Name
        && m_displayName == other.DisplayName
        && m_dataType == other.DataType;
    }
  }

  [
    Designer( "Xceed.Grid.Design.DataRowDesigner,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" ),
    DefaultEvent( "CellValueChanged" ),
    ToolboxItem( false ),
    Description( "A row in the grid or group." )
  ]
  public class DataRow : CellRow
  {
    #region Class Member Declarations

    /// <summary>
    /// Created lazily by the DetailGrids getter. Internal code reads the field directly and treats
    /// null as "no detail grids", so it never forces the list into existence.
    /// </summary>
    private Xceed.Grid.Collections.StructuredDetailGridList m_detailGrids = null;

    /// <summary>
    /// Static keys into the base class's keyed property and handler stores. They match by
    /// reference, so every DataRow shares the same two keys.
    /// </summary>
    private static readonly object ShowPlusMinusPropertyKey = new object();
    private static readonly object ShowPlusMinusChangedEventKey = new object();

    /// <summary>
    /// Position of the bound item in the DataManager's DataList, or -1 when unbound. SourceObject,
    /// the edit overrides and Index all depend on it.
    /// </summary>
    private int m_dataItemIndex = -1;
    /// <summary>
    /// Storage for unbound-column values; it stays null unless InitializeBinding sees unbound
    /// columns or a clone copies a template's list.
    /// </summary>
    private ArrayList m_userData = null;

    #endregion Class Member Declarations

    #region Constructors

    public DataRow()
    {
    }

    public DataRow( RowSelector rowSelector )
      : base( rowSelector )
    {
    }

    /// <summary>
    /// Copy constructor used by CreateInstance.
    /// </summary>
    protected internal DataRow( DataRow template )
      : base( template )
    {
    }

    #endregion Constructors

    #region ShowPlusMinus Property

    [
    Category( "Appearance" ),
    ApplyToDesigner( false ),
    Description( "Indicates whether plus-sign (+) and minus-sign (-) buttons are displayed next to DataRows that contain child DetailGrids.." )
    ]
    public ShowPlusMinus ShowPlusMinus
    {
      // The PropertyNotSetObject sentinel separates "never set" from a stored value, so an unset
      // row falls back to DefaultShowPlusMinus.
      get
      {
        object showPlusMinus = GetPropertyValue( DataRow.ShowPlusMinusPropertyKey );
        if( showPlusMinus != GridElementBase.PropertyNotSetObject )
          return ( ShowPlusMinus )showPlusMinus;

        return this.DefaultShowPlusMinus;
      }
      set
      {
        // Skips only when a stored value already equals the new one. Setting the default value on
        // an unset row still stores it, which makes ShouldSerializeShowPlusMinus true and raises
        // ShowPlusMinusChanged.
        if( this.IsPropertyDefined( DataRow.ShowPlusMinusPropertyKey )
          && value.Equals( this.GetPropertyValue( DataRow.ShowPlusMinusPropertyKey ) ) )
        {
          return;
        }

        this.SetPropertyValue( DataRow.ShowPlusMinusPropertyKey, value );

        // The plus/minus buttons are painted, so the grid is asked to repaint; this does nothing
        // while the row has no GridControl.
        this.InvalidatePaintManager();

        this.OnShowPlusMinusChanged( EventArgs.Empty );
      }
    }

    protected virtual ShowPlusMinus DefaultShowPlusMinus
    {
      get
      {
        return ShowPlusMinus.WhenDetailGridPresent;
      }
    }

    /// <summary>
    /// Removing the stored value makes the getter fall back to DefaultShowPlusMinus. When nothing
    /// is stored, no repaint and no event happen.
    /// </summary>
    public void ResetShowPlusMinus()
    {
      if( this.IsPropertyDefined( DataRow.ShowPlusMinusPropertyKey ) )
      {
        this.RemovePropertyValue( DataRow.ShowPlusMinusPropertyKey );
        this.InvalidatePaintManager();

        this.OnShowPlusMinusChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Found by name by the component model's designer serialization, so only explicitly set values
    /// are persisted.
    /// </summary>
    private bool ShouldSerializeShowPlusMinus()
    {
      return this.IsPropertyDefined( DataRow.ShowPlusMinusPropertyKey );
    }

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the ShowPlusMinus property is changed." )
    ]
    public event EventHandler ShowPlusMinusChanged
    {
      // Handlers live in the base class's keyed handler store under ShowPlusMinusChangedEventKey
      // rather than in a delegate field.
      add
      {
        this.AddHandler( DataRow.ShowPlusMinusChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( DataRow.ShowPlusMinusChangedEventKey, value );
      }
    }

    protected virtual void OnShowPlusMinusChanged( EventArgs e )
    {
      this.RaiseEvent( DataRow.ShowPlusMinusChangedEventKey, e );
    }

    #endregion ShowPlusMinus Property

    #region SourceObject Property

    [Browsable( false )]
    public object SourceObject
    {
      // Walks row, parent grid, DataManager and DataList, and returns null at the first missing
      // link. Unbound rows (-1) return null without touching the grid.
      get
      {
        if( m_dataItemIndex == -1 )
          return null;

        DetailGrid detailGrid = this.ParentGrid;
        if( detailGrid == null )
          return null;

        DataManager dataManager = detailGrid.DataManager;
        if( dataManager == null )
          return null;

        IList list = dataManager.DataList;
        if( list == null )
          return null;

        return list[ m_dataItemIndex ];
      }
    }

    #endregion SourceObject Property

    #region Index Property

    [
    Browsable( false ),
    DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
    ]
    public new int Index
    {
      // Hides the base Index and returns the data-item position, not the row's place in its list.
      // GetStyleIndex uses ContainingListIndex for the list place.
      get
      {
        return m_dataItemIndex;
      }
    }

    #endregion Index Property

    #region VisibleWhenCollapsed Property

    [
    Browsable( false ),
    EditorBrowsable( EditorBrowsableState.Never ),
    DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
    ApplyToDesigner( false )
    ]
    public new bool VisibleWhenCollapsed
    {
      get
      {
        return base.VisibleWhenCollapsed;
      }
      // Every set attempt throws. DefaultVisibleWhenCollapsed is sealed to false.
      set
      {
        throw new NotSupportedException( "Cannot set the VisibleWhenCollapsed property of a DataRow. A DataRow can never be visible when in a collapsed group." );
      }
    }

    #endregion VisibleWhenCollapsed Property

    #region DetailGrids Property

    [
    DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
    Browsable( false ),
    ApplyToDesigner( false )
    ]
    public Xceed.Grid.Collections.ReadOnlyDetailGridList DetailGrids
    {
      // Creates this row's list on first access and hands it out through its read-only type.
      get
      {
        if( m_detailGrids == null )
          m_detailGrids = new Xceed.Grid.Collections.StructuredDetailGridList( this );

        return m_detailGrids;
      }
    }

    /// <summary>
    /// Returns the field without creating it, so callers must handle null.
    /// </summary>
    internal Xceed.Grid.Collections.ReadOnlyDetailGridList GetDetailGridsCore()
    {
      return m_detailGrids;
    }

    #endregion DetailGrids Property

    #region Remove Override

    /// <summary>
    /// A bound row inside a grid is removed through the grid's DataRows at Index. An unbound or
    /// orphaned row goes through the base removal instead.
    /// </summary>
    public override void Remove()
    {
      DetailGrid ownerDetailGrid = this.ParentGrid;
      int rowIndex = this.Index;
      if( ( ownerDetailGrid != null ) && ( rowIndex != -1 ) )
      {
        ownerDetailGrid.DataRows.InternalRemoveAt( rowIndex );
      }
      else
      {
        base.Remove();
      }
    }

    #endregion Remove Override

    #region DefaultVisibleWhenCollapsed Property

    protected sealed override bool DefaultVisibleWhenCollapsed
    {
      get
      {
        return false;
      }
    }

    #endregion DefaultVisibleWhenCollapsed Property

    #region DefaultHotVisualStyle Property

    /// <summary>
    /// A DefaultHotVisualStyle declared on the row's template style wins, detected through
    /// ShouldSerializeHotVisualStyle. Otherwise the base default applies; the background-image
    /// defaults below follow the same pattern with Is...Defined flags.
    /// </summary>
    protected override StatelessVisualGridElementStyle DefaultHotVisualStyle
    {
      get
      {
        VisualGridElementStyle style = this.GetStyle();
        if( ( style != null ) && style.ShouldSerializeHotVisualStyle() )
          return style.HotVisualStyle;

        return base.DefaultHotVisualStyle;
      }
    }

    #endregion DefaultHotVisualStyle Property

    #region DefaultBackgroundImage Property

    protected override System.Drawing.Image DefaultBackgroundImage
    {
      get
      {
        VisualGridElementStyle style = this.GetStyle();
        if( ( style != null ) && style.IsBackgroundImageDefined )
          return style.BackgroundImage;

        return base.DefaultBackgroundImage;
      }
    }

    #endregion DefaultBackgroundImage Property

    #region DefaultBackgroundImageAlignment Property

    protected override ContentAlignment DefaultBackgroundImageAlignment
    {
      get
      {
        VisualGridElementStyle style = this.GetStyle();
        if( ( style != null ) && style.IsBackgroundImageAlignmentDefined )
          return style.BackgroundImageAlignment;

        return base.DefaultBackgroundImageAlignment;
      }
    }

    #endregion DefaultBackgroundImageAlignment Property

    #region DefaultBackgroundImageStyle Property

    protected override ImageStyle DefaultBackgroundImageStyle
    {
      get
      {
        VisualGridElementStyle style = this.GetStyle();
        if( ( style != null ) && style.IsBackgroundImageStyleDefined )
          return style.BackgroundImageStyle;

        return base.DefaultBackgroundImageStyle;
      }
    }

    #endregion DefaultBackgroundImageStyle Property

    #region DefaultCanBeSelected Property

    /// <summary>
    /// DataRows are selectable unless explicitly set otherwise.
    /// </summary>
    protected override bool DefaultCanBeSelected
    {
      get
      {
        return true;
      }
    }

    #endregion DefaultCanBeSelected Property

    #region CellType Property

    /// <summary>
    /// Sealed so every cell of a DataRow is a DataCell, matching CreateCell.
    /// </summary>
    protected internal sealed override Type CellType
    {
      get
      {
        return DataCell.DataCellType;
      }
    }

    #endregion CellType Property

    #region CreateInstance Method

    /// <summary>
    /// Clones through the copy constructor, so subclasses that do not override this produce plain
    /// DataRows.
    /// </summary>
    protected internal override Row CreateInstance()
    {
      return new DataRow( this );
    }

    #endregion CreateInstance Method

    #region CreateCell Method

    protected internal override Cell CreateCell( Column parentColumn )
    {
      return new DataCell( parentColumn );
    }

    #endregion CreateCell Method

    #region BeginEditCore Method

    /// <summary>
    /// Checks run in order: the row has a grid, the DataManager allows editing, and the row is
    /// bound. Each failure throws InvalidOperationException before any state changes.
    /// </summary>
    protected sealed override void BeginEditCore()
    {
      DetailGrid detailGrid = this.ParentGrid;
      if( detailGrid == null )
        throw new InvalidOperationException( "An attempt was made to call BeginEdit on DataRow that does not belong to a grid." );

      DataManager dataManager = detailGrid.DataManager;

      if( !dataManager.AllowEdit )
      {
        throw new InvalidOperationException( "An attempt was made to edit a data row from a data source that does not allow editing." );
      }

      if( m_dataItemIndex == -1 )
        throw new InvalidOperationException( "An attempt was made to call BeginEdit on a data row that has no data source." );

      // When bound, the source item is told to begin editing before the base snapshots cell
      // values, following the IEditableObject begin/cancel/end contract. Items that don't
      // implement it are skipped.
      if( dataManager.Bound )
      {
        IList list = dataManager.DataList;
        IEditableObject editableObject = list[ m_dataItemIndex ] as IEditableObject;
        if( editableObject != null )
          editableObject.BeginEdit();
      }

      base.BeginEditCore();
    }

    #endregion BeginEditCore Method

    #region CancelEditCore

    protected sealed override void CancelEditCore( ArrayList cellChangedIndex )
    {
      DetailGrid detailGrid = this.ParentGrid;

      // Is current row a newly added one (row bound to CurrencyManager.AddNew()) ?
      DataManager dataManager =
        ( detailGrid == null ) ? null : ( detailGrid.DataManager );
      // The pending new row is recognised by reference against DataManager.NewDataRow, set by
      // BeginEditForNewDataRow.
      bool isNewRow =
        ( dataManager == null ) ? false : object.ReferenceEquals( dataManager.NewDataRow, this );

      if( isNewRow )
      {
        // Do not raise the CellValueChanged event since the row will be removed.
        cellChangedIndex.Clear();
      }

      // Cancel changes made to the data
      if( ( dataManager != null ) && ( m_dataItemIndex != -1 ) )
      {
        // Rollback happens only when bound. The row-modified and current-row-changed notifications
        // are muted so the source's own change notifications don't re-enter the grid, and the
        // finally block restores them even if CancelEdit throws.
        if( dataManager.Bound )
        {
          // Mute the events of the CurrencyManager
          dataManager.SuspendDataRowModifiedEvent( this );
          dataManager.PreventCurrentDataRowChangedEvent();

          try
          {
            // The row at the current position is cancelled through the DataManager's current edit;
            // any other row is cancelled on its list item directly.
            if( m_dataItemIndex == dataManager.GetPosition() )
            {
              // This row is the one bound to the current item of the. When we call CancelEdit(), the
              // method will eventually do a OnCurrentChanged() that won't be muted.
              dataManager.CancelCurrentEdit();
            }
            else
            {
              // The binding list might return a different item than the one bound to the CurrencyManager.
              // Therefore, we must get the item directly from the binding list.
              IList list = dataManager.DataList;
              IEditableObject editableObject = list[ m_dataItemIndex ] as IEditableObject;
              if( editableObject != null )
                editableObject.CancelEdit();
            }
          }
          finally
          {
            dataManager.ResumeDataRowModifiedEvent( this );
            dataManager.ResumeCurrentDataRowChangedEvent();
          }
        }
      }

      // The base rollback runs after the source has been rolled back, and with an empty change
      // list for a new row.
      base.CancelEditCore( cellChangedIndex );

      if( dataManager != null )
      {
        // Was current row a newly added one (row bound to CurrencyManager.AddNew()) ?
        if( isNewRow )
        {
          // Remove row since CancelEditCore() traversal re-inserted the row.
          int dataRowIndex = this.Index;
          if( dataRowIndex != -1 )
          {
            dataManager.DataRows.InternalRemoveAt( dataRowIndex );
          }

          // Reset state of the grid
          dataManager.SetNewDataRow( null );
        }
      }
    }

    #endregion CancelEditCore

    #region EndEditCore

    protected sealed override void EndEditCore()
    {
      DetailGrid detailGrid = this.ParentGrid;

      // Is current row a newly added one (row bound to CurrencyManager.AddNew()) ?
      DataManager dataManager = ( detailGrid == null ) ? null : detailGrid.DataManager;
      bool isNewRow = ( dataManager == null ) ? false : object.ReferenceEquals( dataManager.NewDataRow, this );

      // The source commit is skipped when the row is unbound, when the manager is unbound, or when
      // the index is past DataList.Count, for example index 5 in a 5-item list. The base commit
      // still runs in those cases.
      if( ( dataManager != null ) && ( m_dataItemIndex != -1 ) && dataManager.Bound
        && ( m_dataItemIndex < dataManager.DataList.Count ) )
      {
        // The current row is bound. If the underlying binding object throws an exception
        // when calling EndEdit() - i.e. the value is invalid - we must restore the old data;
        // otherwise, we would have a constraint traversal, while committing the changes to the
        // list, but the old values in the cells - for which EndEdit() succeeded.

        // So, by keeping a copy of the cell values is important since we need to restore the
        // values before the call to EndEditCore().

        CellList cells = this.Cells;
        int numCells = cells.Count;

        // Cell values are snapshotted before committing so they can be restored if the source
        // rejects the commit.
        object[] cellValues = new object[ numCells ];
        for( int i = 0; i != numCells; i++ )
          cellValues[ i ] = cells[ i ].Value;

        if( isNewRow )
        {
          // For a new row, the DataManager's item-added handling is muted for this row during the
          // commit and resumed in finally.
          dataManager.IgnoreItemAddedEvent( this );
        }

        dataManager.PreventCurrentDataRowChangedEvent();

        // Fetched before the try so the catch can reopen the item's edit after a failed EndEdit.
        IEditableObject editableObject = dataManager.DataList[ m_dataItemIndex ] as IEditableObject;

        try
        {
          // As in CancelEditCore, the current row commits through the DataManager's current edit
          // and any other row commits on its list item.
          if( m_dataItemIndex == dataManager.GetPosition() )
          {
            // This row is the one bound to the current item of the. When we call EndCurrentEdit(), the
            // method will eventually do a OnCurrentChanged() that won't be muted.
            dataManager.EndCurrentEdit();
          }
          else if( editableObject != null )
          {
            // The binding list might return a different item than the one bound to the CurrencyManager.
            // Therefore, we must get the item directly from the binding list.
            editableObject.EndEdit();
          }
        }
        catch
        {
          // On failure the item's edit is reopened, and each cell is compared with its snapshot. A
          // cell now reading 7 whose snapshot is 5 is reset to 5 with SetCurrentValue; a cell
          // still reading 5 is left alone.
          if( editableObject != null )
            editableObject.BeginEdit();

          for( int i = 0; i != numCells; i++ )
          {
            object cellValue = cells[ i ].Value;
            object cellValuesValue = cellValues[ i ];

            bool valueChanged = false;
            if( cellValue == null )
            {
              // Reached only when the cell reads null, so this is true exactly when the snapshot
              // was non-null.
              valueChanged = cellValue != cellValuesValue;
            }
            else
            {
              valueChanged = !cellValue.Equals( cellValuesValue );
            }

            if( valueChanged )
            {
              ( ( DataCell )Cells[ i ] ).SetCurrentValue( cellValuesValue );
            }
          }

          // Rethrows with the original stack. base.EndEditCore and the post-processing below are
          // not reached, so the row's own edit is not ended.
          throw;
        }
        finally
        {
          if( isNewRow )
          {
            dataManager.ResumeItemAddedEvent( this );
          }

          dataManager.ResumeCurrentDataRowChangedEvent();
        }
      }

      // The base commit runs only after the source accepted the change, or when there was nothing
      // to commit to.
      base.EndEditCore();

      // Perform post-processing
      DetailGrid parentGridAfterNotify = this.ParentGrid;

      if( isNewRow )
      {
        // Reset state of the grid
        if( detailGrid != null )
        {
          // NewDataRow is cleared through the grid captured before the commit. This still happens
          // if the row has since left that grid.
          detailGrid.DataManager.SetNewDataRow( null );
        }

        // Raise the DataRowsChanged event, if required
        if( ( parentGridAfterNotify != null ) && ( !dataManager.Bound || ( m_dataItemIndex < dataManager.DataList.Count ) ) )
        {
          parentGridAfterNotify.DataManager.InvokeOnDataRowsChanged(
            new DataRowsChangedEventArgs( DataRowsChangedType.Inserted, null, this ) );
        }
      }
      else
      {
        // Notify the grid that the data was modified
        if( parentGridAfterNotify != null )
        {
          // Existing rows report Modified, passing this row as both arguments.
          parentGridAfterNotify.DataManager.InvokeOnDataRowsChanged(
            new DataRowsChangedEventArgs( DataRowsChangedType.Modified, this, this ) );
        }
      }
    }

    #endregion EndEditCore

    /// <summary>
    /// Cycles template styles by list position: with 3 styles, the row at ContainingListIndex 7
    /// gets 7 % 3 = 1, the second style. Returns -1 when there is no grid, no styles, or no list
    /// position.
    /// </summary>
    protected int GetStyleIndex()
    {
      DetailGrid detailGrid = this.ParentGrid;
      if( detailGrid == null )
        return -1;

      int count = detailGrid.DataRowTemplateStyles.Count;
      if( count == 0 )
        return -1;

      int index = this.ContainingListIndex;
      if( index == -1 )
        return -1;

      return index % count;
    }

    /// <summary>
    /// Indexing ParentGrid needs no null check because a non-negative index already proved the grid
    /// exists. Returns null when no template style applies.
    /// </summary>
    protected VisualGridElementStyle GetStyle()
    {
      int styleIndex = this.GetStyleIndex();
      if( styleIndex != -1 )
        return this.ParentGrid.DataRowTemplateStyles[ styleIndex ];

      return null;
    }

    /// <summary>
    /// Sealed to true, so cells of every DataRow have their data types enforced.
    /// </summary>
    protected internal sealed override bool EnforceCellDataTypes
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// Registers this row as the grid's pending new row before it is placed there, so later
    /// CancelEditCore and EndEditCore recognise it by reference. It then snapshots values, which is
    /// an array of nulls while the row has no parent grid.
    /// </summary>
    internal void BeginEditForNewDataRow( DetailGrid futurParentGrid )
    {
      if( futurParentGrid == null )
        throw new ArgumentNullException( "futurParentGrid" );

      futurParentGrid.DataManager.SetNewDataRow( this );

      this.KeepDataForBeginEdit();
    }

    #region UserData Property

    internal ArrayList UserData
    {
      get
      {
        return m_userData;
      }
      set
      {
        m_userData = value;
      }
    }

    #endregion UserData Property

    #region InitializeBinding() Method

    internal void InitializeBinding( int dataItemIndex, Xceed.Grid.Collections.ColumnList columns )
    {
      m_dataItemIndex = dataItemIndex;

      // Initialize unbound data
      if( columns.UnboundCount != 0 )
      {
        // ArrayList(int) sets capacity only: the list starts empty, sized for
        // LastDataIndexForUnboundColumn entries.
        m_userData = new ArrayList( columns.LastDataIndexForUnboundColumn );
      }
    }

    #endregion InitializeBinding() Method

    #region InitializeCloneBinding() Method

    internal void InitializeCloneBinding( DataRow template )
    {
      // Clones point at the same data item. The user-data list is copied into a new ArrayList, so
      // adding to or removing from one row's list does not affect the other.
      m_dataItemIndex = template.m_dataItemIndex;

      if( template.m_userData != null )
      {
        m_userData = new ArrayList( template.m_userData );
      }
    }

    #endregion InitializeCloneBinding() Method

    /// <summary>
    /// Rebinds to another item without touching unbound-column data.
    /// </summary>
    internal void SetIndex( int dataItemIndex )
    {
      m_dataItemIndex = dataItemIndex;
    }

    [ StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey= "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" ) ]
    internal override void KeepDataForBeginEdit()
    {
      DetailGrid ownerDetailGrid = this.ParentGrid;

      // Only keep the values if no value array has been stored yet.
      object currentValueArray = this.GetOldValueArray();
      // Only the first snapshot of an edit is kept, so repeated calls don't overwrite the values
      // an undo would restore.
      if( currentValueArray == PropertyNotSetObject )
      {
        // Without a grid there are no columns to read through, so the snapshot is a null slot per
        // cell.
        if( ownerDetailGrid == null )
        {
          this.SetOldValueArray( new object[ this.Cells.Count ] );
        }
        else
        {
          Xceed.Grid.Collections.ColumnList columns = ownerDetailGrid.Columns;
          int cellCount = this.Cells.Count;
          object[] newValueArray = new object[ cellCount ];
          int dataItemIndex = this.Index;

          for( int i = 0; i < cellCount; i++ )
          {
            // Cells and columns are paired by position i. Each value comes from the DataManager by
            // the column's DataIndex, flagged as bound or unbound by the column type.
            Column column = columns[ i ];

            newValueArray[ i ] =
              ownerDetailGrid.DataManager.GetDataCellValue( this, dataItemIndex, column.DataIndex, column is DataBoundColumn );
          }
          // Store it for Undo.
          this.SetOldValueArray( newValueArray );
        }
      }
    }

    protected override Font AmbientFont
    {
      get
      {
        // The Ambient properties below repeat one rule: a value defined on the row's template
        // style wins, else the base ambient value.
        GridElementStyle style = this.GetStyle();
        if( ( style != null ) && style.IsFontDefined )
          return style.Font;

        return base.AmbientFont;
      }
    }

    protected override Color AmbientForeColor
    {
      get
      {
        GridElementStyle style = this.GetStyle();
        if( ( style != null ) && style.IsForeColorDefined )
          return style.ForeColor;

        return base.AmbientForeColor;
      }
    }

    protected override Color AmbientBackColor
    {
      get
      {
        GridElementStyle style = this.GetStyle();
        if( ( style != null ) && style.IsBackColorDefined )
          return style.BackColor;

        return base.AmbientBackColor;
      }
    }

    protected override bool AmbientClipPartialLine
    {
      get
      {
        GridElementStyle style = this.GetStyle();
        if( ( style != null ) && style.IsClipPartialLineDefined )
          return style.ClipPartialLine;

        return base.AmbientClipPartialLine;
      }
    }

    protected override bool AmbientWordWrap
    {
      get
      {
        GridElementStyle style = this.GetStyle();
        if( ( style != null ) && style.IsWordWrapDefined )
          return style.WordWrap;

        return base.AmbientWordWrap;
      }
    }

    protected override HorizontalAlignment AmbientHorizontalAlignment
    {
      get
      {
        GridElementStyle style = this.GetStyle();
        if( ( style != null ) && style.IsHorizontalAlignmentDefined )
          return style.HorizontalAlignment;

        return base.AmbientHorizontalAlignment;
      }
    }

    protected override VerticalAlignment AmbientVerticalAlignment
    {
      get
      {
        GridElementStyle style = this.GetStyle();
        if( ( style != null ) && style.IsVerticalAlignmentDefined )
          return style.VerticalAlignment;

        return base.AmbientVerticalAlignment;
      }
    }

    protected override StringTrimming AmbientTrimming
    {
      get
      {
        GridElementStyle style = this.GetStyle();
        if( ( style != null ) && style.IsTrimmingDefined )
          return style.Trimming;

        return base.AmbientTrimming;
      }
    }

    [ StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" ) ]
    internal override bool GetPaintable()
    {
      // Rows in a template list are never painted, even when the base would allow it.
      if( !base.GetPaintable() )
        return false;

      if( this.ContainingList.ListType == Xceed.Grid.Collections.StructuredListType.Template )
        return false;

      return true;
    }

    internal Xceed.Grid.DataRow RootParentDataRow
    {
      get
      {
        // Climbs grid by grid, replacing row with each grid's parent row, until reaching a
        // MasterGrid or running out of grids. A row in detail grid D under master row R returns R;
        // a row directly in the master returns itself.
        DetailGrid containingionList = this.ParentGrid;
        DataRow row = this;

        while( ( containingionList != null ) && ( !( containingionList is MasterGrid ) ) )
        {
          row = containingionList.ParentDataRow;
          containingionList = containingionList.ParentGrid;
        }

        return row;
      }
    }

    [ StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" ) ]
    internal override void ChangeParentGridIfNeeded( Xceed.Grid.Collections.IStructuredList oldContainingList )
    {
      Xceed.Grid.Collections.IStructuredList containingList = this.ContainingList;

      // Only change the parent if we are a DataRow, or are from a DataRow.
      // Otherwise, do not update our parent because we must not appear anywhere (since we cannot be in an Add-new
      // row or a Group-By row).
      if( ( ( containingList != null ) && ( containingList.ListType != Xceed.Grid.Collections.StructuredListType.Data ) )
        || ( ( oldContainingList != null ) && ( oldContainingList.ListType != Xceed.Grid.Collections.StructuredListType.Data ) ) )
      {
        base.ChangeParentGridIfNeeded( oldContainingList );
      }
    }

    [ StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" ) ]
    internal override void ResetContainingListWithoutRaisingEvent( bool unbindSubGrid )
    {
      // Reset PaintableRowCount on detail grids if necessary
      this.ResetDetailGridsPaintableRowCount();

      // Clear before Resetting since some parents/grids need our collapsed state.
      if( unbindSubGrid && ( m_detailGrids != null ) )
        m_detailGrids.ClearWithoutRaisingEvent( false, null );

      base.ResetContainingListWithoutRaisingEvent( unbindSubGrid );
    }

    [ StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" ) ]
    internal override void ChangePaintableState( bool paintable, bool isInFixedHeaderFooter,
      Xceed.Grid.MasterGrid rootGrid, Xceed.Grid.Row previousPaintableRow, Xceed.Grid.Row nextPaintableRow,
      bool calculatePreviousNextPaintableRow )
    {
      // When the row turns unpaintable and neighbours are requested, they are computed here and
      // passed on with the flag cleared. The base then uses these values instead of computing them
      // again.
      if( !paintable )
      {
        if( calculatePreviousNextPaintableRow )
        {
          int boundRowCount = 0;

          // Get the previous paintable row.
          previousPaintableRow = rootGrid.GetPreviousGridRow( this, RowState.Paintable, ref boundRowCount );

          // Get the next paintable row by first looking at our detail grids
          nextPaintableRow = null;
          if( m_detailGrids != null )
            nextPaintableRow = m_detailGrids.GetLastRow( RowState.Paintable, ref boundRowCount );

          calculatePreviousNextPaintableRow = false;
          if( nextPaintableRow == null )
          {
            // No paintable row in the detail grids, get the next row from our datarow list.
            nextPaintableRow = rootGrid.GetNextGridRow( this, RowState.Paintable, ref boundRowCount );
          }
          else
          {
            nextPaintableRow = rootGrid.GetNextGridRow( nextPaintableRow, RowState.Paintable, ref boundRowCount );
          }
        }
      }

      // Detail grids are only updated for rows in the grid body or a fixed header or footer. The
      // paint manager's begin and end calls are paired through finally.
      if( ( this.ContainingList.IsInGridBody() ) || ( isInFixedHeaderFooter ) )
      {
        // Update detail grids.
        rootGrid.GridControl.PaintManager.BeginChangePaintableRowState();
        try
        {
          int detailGridCount = ( m_detailGrids == null ) ? 0 : m_detailGrids.Count;
          for( int i = 0; i < detailGridCount; i++ )
          {
            DetailGrid detailGrid = m_detailGrids[ i ];
            // Skips detail grids that would be unpaintable even under a paintable parent.
            if( detailGrid.GetPaintableAssumingParentIsPaintable() )
              detailGrid.UpdatePaintableStateOfAllRowsOnVisibleChanged( paintable, previousPaintableRow, nextPaintableRow );
          }
        }
        finally
        {
          rootGrid.GridControl.PaintManager.EndChangePaintableRowState( previousPaintableRow );
        }
      }

      // Update as usual.
      base.ChangePaintableState( paintable, isInFixedHeaderFooter, rootGrid, previousPaintableRow, nextPaintableRow, calculatePreviousNextPaintableRow );
    }

    [ StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" ) ]
    internal override GridElementAccessibleObject CreateAccessibilityInstance()
    {
      return new DataRowAccessibleObject( this );
    }

    /// <summary>
    /// True when there are no detail grids or every one is collapsed; the first expanded grid
    /// returns false.
    /// </summary>
    internal bool GetDetailGridsAreCollapsed()
    {
      int detailGridCount = ( m_detailGrids == null ) ? 0 : m_detailGrids.Count;
      for( int i = 0; i < detailGridCount; i++ )
      {
        DetailGrid detail = m_detailGrids[ i ];
        if( detail.Collapsed == false )
          return false;
      }

      return true;
    }

    internal bool IsParentOf( Row row )
    {
      // Walks up from the row's visual grid through ParentGrid links. True if any ancestor grid
      // hangs under this row, so a row in a grandchild grid counts.
      for( DetailGrid parentDetailGrid = row.VisualParentGrid; parentDetailGrid != null; parentDetailGrid = parentDetailGrid.ParentGrid )
      {
        if( object.ReferenceEquals( parentDetailGrid.ParentDataRow, this ) )
          return true;
      }

      return false;
    }

    private void ResetDetailGridsPaintableRowCount()
    {
      bool haveDetailGrids = true;

      // With no parent grid the method assumes detail grids exist and takes the recursive path.
      DetailGrid detailGrid = this.ParentGrid;
      if( detailGrid != null )
      {
        haveDetailGrids = detailGrid.HaveDetailGrids;
      }

      int detailGridCount = ( m_detailGrids == null ) ? 0 : m_detailGrids.Count;

      if( haveDetailGrids )
      {
        for( int i = 0; i < detailGridCount; i++ )
        {
          DetailGrid dg = m_detailGrids[ i ];

          // Propagate down the subsequent DetailGrids/Rows.
          Xceed.Grid.Collections.ReadOnlyDataRowList rows = dg.GetDataRowsCore();
          int rowsCount = rows.Count;

          // Descends depth-first: nested rows reset their own detail grids before this detail grid
          // resets its count.
          for( int j = 0; j < rowsCount; j++ )
          {
            rows[ j ].ResetDetailGridsPaintableRowCount();
          }

          dg.ResetPaintableRowCount();
        }
      }
      else
      {
        // No rows, but DetailGrids still need to be updated.
        for( int i = 0; i < detailGridCount; i++ )
        {
          // Even without nested rows to visit, each detail grid's own count is still reset.
          m_detailGrids[ i ].ResetPaintableRowCount();
        }
      }
    }

    private void InvalidatePaintManager()
    {
      GridControl gridControl = this.GridControl;

      // Does nothing while the row isn't attached to a GridControl.
      if( gridControl != null )
        gridControl.PaintManager.Invalidate();
    }
  }
}
