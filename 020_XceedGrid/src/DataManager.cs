/*
 * Binds one DetailGrid to a data source through a WinForms BindingContext and its CurrencyManager,
 * and keeps a list of DataRow objects in which row i stands for item i of the bound IList.
 * SetDataBinding, ChangingBindingContext and the change handlers all go through ForceDataBinding.
 * ForceDataBinding calls BindToDataSource, which captures the manager, list, property descriptors
 * and array kind. CreateDataRows then builds one row per list item. After that, the ListChanged
 * and CurrencyManager handlers insert, remove or move rows, rebuild them all, or move the current
 * row. m_dataBoundModificationOrigin is shared by all of them as a re-entrancy guard: binding
 * entry points require None, set DataSourceBinding and restore None in a finally block, while
 * AddNew requires DataRowList.
 */
using System;
using System.Reflection;
using System.Globalization;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Xceed.Grid.Collections;
using Xceed.Utils.Exceptions;
using Xceed.Utils.Data;
using Xceed.Utils;
using Xceed.Grid;
using Xceed.Grid.Editors;

namespace Xceed.Grid
{
  /// <summary>
  /// Owns the binding state of exactly one grid, fixed at construction; every row it creates is
  /// given that grid's DataRowTemplate and column list.
  /// </summary>
  internal class DataManager
  {
    /// <summary>
    /// Tells how a bound item is read: a JaggedArray item is itself an array indexed by column data
    /// index, a SystemTypeArray item is the single cell value, and a NotAnArray item is read
    /// through the property descriptor at the column data index.
    /// </summary>
    public enum ArrayType
    {
      NotAnArray = 0,
      JaggedArray = 1,
      SystemTypeArray = 2
    }

    /// <summary>
    /// Member name stored whenever a detail grid's source is taken from a parent row cell value,
    /// and the initial value of m_dataMember.
    /// </summary>
    public const string DefaultDataMemberValue = "";

    /// <summary>
    /// followCurrencyManagerPosition decides whether SubscribeToBindingEvents hooks CurrentChanged
    /// and PositionChanged; when it is false the current row is not moved when the manager's
    /// position changes.
    /// </summary>
    public DataManager( DetailGrid grid, bool followCurrencyManagerPosition )
    {
      if( grid == null )
        throw new ArgumentNullException( "grid" );

      m_followCurrencyManagerPosition = followCurrencyManagerPosition;

      m_parentGrid = grid;
    }

    public bool Bound
    {
      get
      {
        return m_bound;
      }
    }

    /// <summary>
    /// Created on first access. AddColumn, RemoveColumn and GetDataCellValue read the field
    /// instead, so that they return early rather than create an empty list.
    /// </summary>
    public DataRowList DataRows
    {
      get
      {
        if( m_unsortedDataRows == null )
          m_unsortedDataRows = new DataRowList( m_parentGrid );

        return m_unsortedDataRows;
      }
    }

    public string DataMember
    {
      get
      {
        return m_dataMember;
      }
    }

    public object DataSource
    {
      get
      {
        return m_dataSource;
      }
    }

    public DataRow CurrentDataRow
    {
      get
      {
        return m_currentDataRow;
      }
    }

    /// <summary>
    /// m_currentDataRow is assigned before the manager position is pushed. Setting Position raises
    /// PositionChanged, whose handler calls SetNewPosition and then comes back here with the same
    /// row, and that nested call stops at the equality check. Setting null leaves the manager
    /// position untouched.
    /// </summary>
    public void SetCurrentDataRow( DataRow value )
    {
      if( m_currentDataRow == value )
        return;

      m_currentDataRow = value;

      if( ( m_currencyManager != null ) && ( m_currentDataRow != null ) )
      {
        int currentDataRowIndex = m_currentDataRow.Index;

        if( m_currencyManager.Position != currentDataRowIndex )
          m_currencyManager.Position = currentDataRowIndex;
      }

      // The event is withheld while PreventCurrentDataRowChangedEvent has been called more times
      // than ResumeCurrentDataRowChangedEvent.
      if( m_preventCurrentDataRowChanged == 0 )
        this.OnCurrentDataRowChanged( EventArgs.Empty );
    }

    public IList DataList
    {
      get
      {
        return m_dataList;
      }
    }

    /// <summary>
    /// An unbound grid always allows new rows; a bound one needs an IBindingList that allows new
    /// items and raises change notifications. A source whose list is a plain array is not an
    /// IBindingList, so this returns false for it.
    /// </summary>
    public bool AllowNew
    {
      get
      {
        return ( !m_bound )
          || ( ( m_bindingList != null )
            && ( m_bindingList.AllowNew )
            && ( m_bindingList.SupportsChangeNotification ) );
      }
    }

    /// <summary>
    /// Looser than AllowNew and AllowRemove: a bound list that is not an IBindingList still permits
    /// editing.
    /// </summary>
    public bool AllowEdit
    {
      get
      {
        return ( !m_bound ) || ( m_bindingList == null ) || ( m_bindingList.AllowEdit );
      }
    }

    /// <summary>
    /// Beyond the IBindingList checks, the bound IList must be neither read-only nor fixed-size, so
    /// a bound array never allows removal.
    /// </summary>
    public bool AllowRemove
    {
      get
      {
        return ( !m_bound )
          || ( ( m_bindingList != null )
            && ( m_bindingList.AllowRemove )
            && ( m_bindingList.SupportsChangeNotification )
            && ( !m_dataList.IsReadOnly )
            && ( !m_dataList.IsFixedSize ) );
      }
    }

    public bool InCreateDataRows
    {
      get
      {
        return m_inCreateDataRow;
      }
    }

    public bool CreateDataRowsDone
    {
      get
      {
        return m_createDataRowsDone;
      }
    }

    /// <summary>
    /// Shared guard for the binding entry points: None means idle, and DataSourceBinding is set
    /// while binding or reading data. AddNew accepts only DataRowList.
    /// </summary>
    public DataBoundModificationOrigin DataBoundModificationOrigin
    {
      get
      {
        return m_dataBoundModificationOrigin;
      }
      set
      {
        m_dataBoundModificationOrigin = value;
      }
    }

    public DataRow NewDataRow
    {
      get
      {
        return m_newDataRow;
      }
    }

    public DataManager.ArrayType DataSourceArrayType
    {
      get
      {
        return m_dataSourceArrayType;
      }
    }

    public PropertyDescriptorCollection DataProperties
    {
      get
      {
        return m_dataProperties;
      }
    }

    public bool FollowCurrencyManagerPosition
    {
      get
      {
        return m_followCurrencyManagerPosition;
      }
    }

    /// <summary>
    /// Creates a row template instance, ends any pending new row, and then either appends an item
    /// through the IBindingList or, when unbound, places the row at the end of the grid's rows. The
    /// row is bound to its index and put in new-row edit mode. m_inAddNew rejects nested calls and
    /// is cleared even when a step throws.
    /// </summary>
    public DataRow AddNew()
    {
      if( m_dataBoundModificationOrigin != DataBoundModificationOrigin.DataRowList )
        throw new InvalidOperationException( "An attempt was made to call AddNew directly from the DataManager. AddNew must be called on GridControl.DataRows." );

      if( !this.AllowNew )
        throw new InvalidOperationException( "An attempt was made to insert a new data row into a data source that does not support insertion." );

      if( m_inAddNew )
        throw new InvalidOperationException( "An attempt was made to add a new data row to the data source while another data row is being added." );

      // If there was a pending new data row, terminate it.
      if( m_newDataRow != null )
        m_newDataRow.EndEdit();

      m_inAddNew = true;
      DataRow newDataRow = null;

      try
      {
        newDataRow = (DataRow)m_parentGrid.DataRowTemplate.CreateInstance();

        if( m_bound )
        {
          if( ( m_bindingList != null ) && ( m_bindingList.AllowNew ) )
          {
            // Get the index of the item to be added.
            int newItemIndex = m_dataList.Count;

            // Keeps the ItemAdded notification raised by m_bindingList.AddNew from creating a
            // second row. The ListChanged handler sees a nonzero ignore count and drops one entry.
            // ResumeItemAddedEvent then removes this key if that entry is still there.
            this.IgnoreItemAddedEvent( this );

            try
            {
              m_bindingList.AddNew();
            }
            finally
            {
              this.ResumeItemAddedEvent( this );
            }

            newDataRow.InitializeBinding( newItemIndex, m_parentGrid.Columns );
          }
          else
            throw new InvalidOperationException( "An attempt was made to insert a new data row into a data source that does not support insertion." );
        }
        else
        {
          // When unbound there is no source item, so the row's index is the grid's current row
          // count.
          newDataRow.InitializeBinding( m_parentGrid.DataRows.Count, m_parentGrid.Columns );
        }

        newDataRow.BeginEditForNewDataRow( m_parentGrid );
      }
      finally
      {
        m_inAddNew = false;
      }

      return newDataRow;
    }

    /// <summary>
    /// Shares the source manager's binding objects by reference (manager, list, descriptors, cached
    /// fields) and clones each of its rows for this grid. Each clone gets this grid's columns and a
    /// copy of its source row's binding, is parented here, and is detached from the source
    /// template. Returns the new row list, or null when the source had no rows.
    /// </summary>
    public DataRowList CopyDataFrom( DataManager source, bool isDetailGridTemplate,
      Hashtable clonedTemplateList )
    {
      m_bindingList = source.m_bindingList;
      m_bound = source.m_bound;
      m_createDataRowsDone = source.m_createDataRowsDone;
      m_currencyManager = source.m_currencyManager;
      m_dataList = source.m_dataList;
      m_dataProperties = source.m_dataProperties;
      m_dataSourceArrayType = source.m_dataSourceArrayType;
      m_fieldDescriptors = source.m_fieldDescriptors;
      m_dataSource = source.m_dataSource;
      m_dataMember = source.m_dataMember;

      // For a detail grid template only ListChanged is hooked, because SubscribeToBindingEvents
      // skips the CurrencyManager events when isDetailGridTemplate is true.
      SubscribeToBindingEvents( isDetailGridTemplate );

      if( source.m_unsortedDataRows != null )
      {
        // Create new columns on theses DataRow's cells
        Column[] newParentColumns = new Column[ m_parentGrid.Columns.Count ];
        // One snapshot of this grid's columns is shared by every clone, so that cloned cells point
        // at this grid's columns instead of the source grid's.
        m_parentGrid.Columns.CopyTo( newParentColumns, 0 );

        DataRowList sourceUnsortedDataRows = source.m_unsortedDataRows;
        m_unsortedDataRows = new DataRowList( m_parentGrid, sourceUnsortedDataRows.Count );

        int length = sourceUnsortedDataRows.Count;
        for( int i = 0; i < length; i++ )
        {
          DataRow sourceDataRow = sourceUnsortedDataRows[ i ];

          DataRow psourceDataRow =
            sourceDataRow.CreateInstance() as DataRow;

          psourceDataRow.AssignNewColumnOnCells( newParentColumns );

          psourceDataRow.InitializeCloneBinding( sourceDataRow );

          m_unsortedDataRows.ArrayAdd( psourceDataRow );

          psourceDataRow.SetParentGrid( m_parentGrid );

          psourceDataRow.DetachFromTemplate( sourceDataRow, isDetailGridTemplate, clonedTemplateList, isDetailGridTemplate );
        }

        // SetNewPosition reads m_currencyManager without a null check, so it is only called when a
        // manager was copied.
        if( m_currencyManager != null )
          this.SetNewPosition();

        return m_unsortedDataRows;
      }

      return null;
    }

    /// <summary>
    /// Returns -1 when there is no currency manager, which is also the value the manager uses for
    /// an empty list.
    /// </summary>
    public int GetPosition()
    {
      if( m_currencyManager != null )
        return m_currencyManager.Position;

      return -1; // not bound
    }

    public void CancelCurrentEdit()
    {
      if( m_currencyManager != null )
        m_currencyManager.CancelCurrentEdit();
    }

    public void EndCurrentEdit()
    {
      if( m_currencyManager != null )
        m_currencyManager.EndCurrentEdit();
    }

    /// <summary>
    /// If the source implements ISupportInitializeNotification (found by interface name through
    /// reflection) and is not yet initialized, the current rows are cleared. The source and member
    /// are then stored without binding, and the Initialized handler calls this method again later.
    /// Otherwise any earlier Initialized handler is detached and a full ForceDataBinding runs,
    /// which builds rows. The guard is reset to None even on the early return.
    /// </summary>
    public void SetDataBinding( object dataSource, string dataMember )
    {
      if( m_dataBoundModificationOrigin != DataBoundModificationOrigin.None )
        throw new InvalidOperationException( "An attempt was made to bind the grid to a data source while in an invalid state." );

      m_dataBoundModificationOrigin = DataBoundModificationOrigin.DataSourceBinding;

      try
      {
        if( dataSource != null )
        {
          Type dataSourceType = dataSource.GetType();
          Type interfaceType = dataSourceType.GetInterface( "ISupportInitializeNotification" );

          if( interfaceType != null )
          {
            PropertyInfo interfacePropertyInfo = interfaceType.GetProperty( "IsInitialized" );
            EventInfo interfaceEventInfo = interfaceType.GetEvent( "Initialized" );

            bool alreadyIsInitialized = (bool)interfacePropertyInfo.GetValue( dataSource, null );
            if( !alreadyIsInitialized )
            {
              // The rows of the previous binding are dropped right away, so the grid shows nothing
              // until the source finishes initializing.
              this.UnbindFromDataSource( true );

              interfaceEventInfo.AddEventHandler( dataSource,
                new EventHandler( ISupportInitializeNotificationInitialized ) );

              this.SetDataBindingWithoutRaisingEvent( dataSource, dataMember );

              return;
            }
            else
            {
              // In case it was not already removed
              interfaceEventInfo.RemoveEventHandler( dataSource,
                new EventHandler( ISupportInitializeNotificationInitialized ) );
            }
          }
        }

        this.ForceDataBinding( dataSource, dataMember, false, true );
      }
      finally
      {
        m_dataBoundModificationOrigin = DataBoundModificationOrigin.None;
      }

    }

    /// <summary>
    /// Resolves how to bind and returns whether the schema changed. A null source on the master
    /// grid unbinds. A null source on a detail grid that has a parent row and a non-empty member
    /// goes on to bind, so that BindToDataSource can take the source from the parent cell with that
    /// member's name. A non-null source that is neither IList nor IListSource must still yield a
    /// CurrencyManager, or an ArgumentException carries the lookup failure.
    /// </summary>
    public bool ForceDataBinding( object dataSource, string dataMember, bool onlyWhenNotSameList, bool createDataRows )
    {
      if( m_inForceDataBinding )
        throw new InvalidOperationException( "An attempt was made to bind the grid to a data source while already trying to bind it." );

      m_inForceDataBinding = true;

      bool dataChanged = false;
      bool dataSchemaChanged = false;

      try
      {
        GridControl containingGrid = m_parentGrid.GridControl;

        BindingContext bindingContext = null;

        if( containingGrid != null )
        {
          // The binding context is read between Begin and EndBindingContextRead; the ItemChanged
          // and ListChanged handlers return early while the grid reports InReadingBindingContext.
          containingGrid.BeginBindingContextRead();
          bindingContext = containingGrid.BindingContext;
          containingGrid.EndBindingContextRead();
        }

        bool unbind = true;

        if( dataSource == null )
        {
          // DataSource is null

          // Only unbind when it is the MasterGrid,
          // or when there are no parent relations
          if( !( m_parentGrid is MasterGrid ) )
            unbind = ( dataMember == null ) || ( dataMember == string.Empty ) || ( m_parentGrid.ParentDataRow == null );
        }
        else
        {
          if( !( dataSource is IList ) && !( dataSource is IListSource ) )
          {
            CurrencyManager currencyManager = null;
            Exception innerException = null;

            try
            {
              // With no grid context, a throwaway BindingContext is used only to check that a
              // CurrencyManager can be obtained; that manager is then discarded.
              BindingContext localBindingContext = ( bindingContext == null ) ? new BindingContext() : bindingContext;
              currencyManager = localBindingContext[ dataSource, dataMember ] as CurrencyManager;
            }
            catch( Exception ex )
            {
              innerException = ex;
            }

            if( currencyManager == null )
              throw new ArgumentException( "The data source must implement the IList, IListSource or ICurrencyManagerProvider interface.", "dataSource", innerException );
          }

          unbind = false;
        }


        // Source is compared by reference and member by string value, both against what is stored
        // before this call replaces them.
        dataSchemaChanged = ( m_dataSource != dataSource ) || ( m_dataMember != dataMember );

        if( unbind )
        {
          // Unbind when BindingList == null or if bound and dataSource is different than Datasource
          if( dataSchemaChanged )
          {
            // Unbinding clears the rows; dataChanged makes the grid rebuild its structure below,
            // but no rows are created because m_bound is now false.
            this.UnbindFromDataSource( true );
            m_dataSource = dataSource;
            m_dataMember = dataMember;
            dataChanged = true;
          }
        }
        else
        {
          if( bindingContext != null )
          {
            // The result replaces dataSchemaChanged. It is true whenever BindToDataSource rebound,
            // even to identical fields, and false when it skipped because list and manager were
            // unchanged.
            dataSchemaChanged = this.BindToDataSource( dataSource, dataMember, onlyWhenNotSameList, out dataChanged );
          }
          else
          {
            // Without a binding context nothing can be bound yet, so only the source and member
            // are stored; ChangingBindingContext later calls ForceDataBinding with them.
            if( dataSchemaChanged )
            {
              this.UnbindFromDataSource( true );
              dataChanged = true;
            }
          }

          m_dataSource = dataSource;
          m_dataMember = dataMember;
        }
      }
      finally
      {
        m_inForceDataBinding = false;
      }

      // Structure notification and row creation run after the re-entrancy flag is cleared, so
      // handlers they trigger are not suppressed by m_inForceDataBinding.
      if( dataChanged )
      {
        m_parentGrid.DataManager_DataStructureChanged();

        if( !m_parentGrid.InBatchInitialization )
        {
          if( m_bound )
          {
            if( createDataRows )
              this.CreateDataRows();
          }
        }
      }

      return dataSchemaChanged;
    }

    /// <summary>
    /// Stores the source and member only: no unbinding, no currency manager lookup and no rows.
    /// SetDataBinding relies on this while it waits for the source's Initialized event.
    /// </summary>
    public void SetDataBindingWithoutRaisingEvent( object dataSource, string dataMember )
    {
      m_dataSource = dataSource;
      m_dataMember = dataMember;
    }

    /// <summary>
    /// Rebinds the stored source after the grid's binding context changes. Returns false while the
    /// source is still initializing and true when there is no source. Otherwise it returns
    /// ForceDataBinding's result, with onlyWhenNotSameList true so an unchanged list is kept, and
    /// with createDataRows false so no rows are built here.
    /// </summary>
    public bool ChangingBindingContext()
    {
      if( m_dataBoundModificationOrigin != DataBoundModificationOrigin.None )
        throw new InvalidOperationException( "An attempt was made to bind the grid to a data source while in an invalid state." );

      m_dataBoundModificationOrigin = DataBoundModificationOrigin.DataSourceBinding;

      try
      {
        if( m_dataSource != null )
        {
          Type dataSourceType = m_dataSource.GetType();
          Type interfaceType = dataSourceType.GetInterface( "ISupportInitializeNotification" );

          if( interfaceType != null )
          {
            PropertyInfo interfacePropertyInfo = interfaceType.GetProperty( "IsInitialized" );

            bool alreadyIsInitialized = (bool)interfacePropertyInfo.GetValue( m_dataSource, null );
            if( !alreadyIsInitialized )
              return false;
          }

          return this.ForceDataBinding( m_dataSource, m_dataMember, true, false );
        }

        return true;
      }
      finally
      {
        m_dataBoundModificationOrigin = DataBoundModificationOrigin.None;
      }

    }

    /// <summary>
    /// Does nothing when unbound; otherwise runs CreateDataRows under the same guard as the other
    /// binding entry points, so it throws if called during a binding operation.
    /// </summary>
    public void ReadDataRows()
    {
      if( m_dataBoundModificationOrigin != DataBoundModificationOrigin.None )
        throw new InvalidOperationException( "An attempt was made to read the data from the data source while in an invalid state." );

      if( !m_bound )
        return;

      m_dataBoundModificationOrigin = DataBoundModificationOrigin.DataSourceBinding;

      try
      {
        this.CreateDataRows();
      }
      finally
      {
        m_dataBoundModificationOrigin = DataBoundModificationOrigin.None;
      }
    }

    /// <summary>
    /// Built on first request from the current binding and kept until unbinding clears it.
    /// BindToDataSource fills it early only when it had to compare fields.
    /// </summary>
    public FieldDescriptor[] GetFields()
    {
      if( m_fieldDescriptors == null )
        m_fieldDescriptors = GetFields( m_dataSourceArrayType, m_dataProperties, m_bound, m_dataList );

      return m_fieldDescriptors;
    }

    /// <summary>
    /// With no rows yet there is nothing to update, because rows created later take their cells
    /// from the grid's column list.
    /// </summary>
    public void AddColumn( Column column )
    {
      if( m_unsortedDataRows == null )
        return;

      foreach( DataRow row in m_unsortedDataRows )
        row.AddCell( column );
    }

    public void RemoveColumn( Column column )
    {
      if( m_unsortedDataRows == null )
        return;

      foreach( DataRow row in m_unsortedDataRows )
        row.RemoveCell( column );
    }

    /// <summary>
    /// Registering a non-null row ends the edit of any pending new row first, while null just
    /// clears the slot. CreateDataRows and AddRowFromSourceNewIndex bracket each insertion with a
    /// row and then null, so a pending user row is ended by the first insertion.
    /// </summary>
    public void SetNewDataRow( DataRow dataRow )
    {
      if( ( dataRow != null ) && ( m_newDataRow != null ) )
        m_newDataRow.EndEdit();

      m_newDataRow = dataRow;
    }

    /// <summary>
    /// Indices are boxed ints in an ArrayList, so IndexOf and Remove match by value. Each entry
    /// absorbs one ItemDeleted notification at that index, and adding the same index twice absorbs
    /// two.
    /// </summary>
    public void IgnoreItemRemovedEvent( int dataRowIndex )
    {
      m_ignoreItemRemovedEvent.Add( dataRowIndex );
    }

    public void ResumeItemRemovedEvent( int dataRowIndex )
    {
      m_ignoreItemRemovedEvent.Remove( dataRowIndex );
    }

    /// <summary>
    /// The ItemAdded handler only checks how many entries exist and removes the last one, so the
    /// key's value matters only to ResumeItemAddedEvent, which removes the first entry equal to it.
    /// </summary>
    public void IgnoreItemAddedEvent( object key )
    {
      m_ignoreItemAddedEvent.Add( key );
    }

    public void ResumeItemAddedEvent( object key )
    {
      m_ignoreItemAddedEvent.Remove( key );
    }

    /// <summary>
    /// A row may be added more than once by nested calls; each resume removes one occurrence, and
    /// Modified notifications for the row stay muted until none is left.
    /// </summary>
    public void SuspendDataRowModifiedEvent( DataRow dataRow )
    {
      m_preventDataRowModifiedEvent.Add( dataRow );
    }

    public void ResumeDataRowModifiedEvent( DataRow dataRow )
    {
      m_preventDataRowModifiedEvent.Remove( dataRow );
    }

    /// <summary>
    /// Counter rather than flag so calls can nest; resume never takes it below zero.
    /// </summary>
    public void PreventCurrentDataRowChangedEvent()
    {
      ++m_preventCurrentDataRowChanged;
    }

    public void ResumeCurrentDataRowChangedEvent()
    {
      if( m_preventCurrentDataRowChanged > 0 )
        --m_preventCurrentDataRowChanged;
    }

    /// <summary>
    /// Drops every reference into the old binding and detaches all handlers, but keeps
    /// m_dataSource, m_dataMember and the existing rows; UnbindFromDataSource decides whether the
    /// rows are cleared.
    /// </summary>
    public void UnbindFromDataSourceWithoutRaisingEvent()
    {
      m_bound = false;
      m_fieldDescriptors = null;

      if( m_dataSource != null )
      {
        Type dataSourceType = m_dataSource.GetType();
        Type interfaceType = dataSourceType.GetInterface( "ISupportInitializeNotification" );

        if( interfaceType != null )
        {
          EventInfo interfaceEventInfo = interfaceType.GetEvent( "Initialized" );

          interfaceEventInfo.RemoveEventHandler( m_dataSource,
            new EventHandler( ISupportInitializeNotificationInitialized ) );
        }
      }

      if( m_currencyManager != null )
      {
        m_currencyManager.CurrentChanged -= new EventHandler( CurrencyManager_CurrentChanged );
        m_currencyManager.ItemChanged -= new ItemChangedEventHandler( CurrencyManager_ItemChanged );
        m_currencyManager.PositionChanged -= new EventHandler( CurrencyManager_PositionChanged );
        m_currencyManager = null;
      }

      if( m_bindingList != null )
      {
        m_bindingList.ListChanged -= new ListChangedEventHandler( BindingList_ListChanged );
        m_bindingList = null;
      }

      m_dataList = null;
      m_dataProperties = null;
      m_dataSourceArrayType = DataManager.ArrayType.NotAnArray;
    }

    /// <summary>
    /// Forwards every change to the grid except Modified notifications for a row that is currently
    /// suspended. For Reset and Removed changes NewDataRow is null, so null is what gets suspended
    /// and resumed.
    /// </summary>
    public void InvokeOnDataRowsChanged( DataRowsChangedEventArgs e )
    {
      bool invokeEvent = true;

      if( e.DataRowsChangedType == DataRowsChangedType.Modified )
      {
        invokeEvent = !m_preventDataRowModifiedEvent.Contains( e.NewDataRow );
      }

      // Hands the change to the parent grid, with NewDataRow suspended for the duration.
      if( invokeEvent )
      {
        // Suspend the event to prevent an infinite loop if you modify a field
        // inside LinkedGridControlDataSource_OnDataRowsChanged and the grid
        // responds by calling the event again.

        this.SuspendDataRowModifiedEvent( e.NewDataRow );

        try
        {
          m_parentGrid.DataManager_DataRowsChanged( e );
        }
        finally
        {
          this.ResumeDataRowModifiedEvent( e.NewDataRow );
        }
      }
    }

    /// <summary>
    /// Returns null when either index is -1. A bound column reads straight from the source item; an
    /// unbound column reads the row's UserData at the column index, and indices past its end give
    /// null. For example, with a jagged list of int[3] items, row index 2 and column index 1 return
    /// element 1 of item 2.
    /// </summary>
    public object GetDataCellValue( DataRow dataRow, int dataRowIndex,
      int columnDataIndex, bool boundColumn )
    {
      if( ( columnDataIndex == -1 ) || ( dataRowIndex == -1 ) )
        return null;

      if( boundColumn )
      {
        switch( m_dataSourceArrayType )
        {
          case DataManager.ArrayType.JaggedArray:
            return ( (Array)m_dataList[ dataRowIndex ] ).GetValue( columnDataIndex );

          case DataManager.ArrayType.SystemTypeArray:
            // The item is itself the value, so columnDataIndex is not used beyond the -1 check.
            return m_dataList[ dataRowIndex ];

          case DataManager.ArrayType.NotAnArray:
            return m_dataProperties[ columnDataIndex ].GetValue( m_dataList[ dataRowIndex ] );

          default:
            throw new GridInternalException( "Unhandled datatype." );
        }
      }

      // For unbound columns...

      if( dataRow == null )
      {
        if( m_unsortedDataRows == null )
          return null;

        // With no row passed, the row is looked up by index in the source-ordered list.
        dataRow = m_unsortedDataRows[ dataRowIndex ];
      }

      ArrayList userData = dataRow.UserData;

      if( ( userData != null ) && ( columnDataIndex < userData.Count ) )
        return userData[ columnDataIndex ];

      return null;
    }

    /// <summary>
    /// With clearDataRows, the rows are removed and m_createDataRowsDone is reset so the next
    /// CreateDataRows rebuilds them, while the paint manager's layout is suspended.
    /// BindToDataSource passes false when the new list has the same rows and fields, so existing
    /// rows survive the rebind.
    /// </summary>
    private void UnbindFromDataSource( bool clearDataRows )
    {
      if( clearDataRows )
      {
        GridControl grid = m_parentGrid.GridControl;

        if( grid != null )
          grid.PaintManager.SuspendLayout();

        try
        {
          this.UnbindFromDataSourceWithoutRaisingEvent();

          if( ( m_unsortedDataRows != null ) && ( m_unsortedDataRows.Count > 0 ) )
            m_unsortedDataRows.InternalClear();

          m_createDataRowsDone = false;
        }
        finally
        {
          if( grid != null )
            grid.PaintManager.ResumeLayout();
        }
      }
      else
      {
        this.UnbindFromDataSourceWithoutRaisingEvent();
      }
    }

    /// <summary>
    /// Resolves the source for detail grids, gets the CurrencyManager from the grid's binding
    /// context, and, unless onlyWhenNotSameList finds the same list and manager, rebinds. Rebinding
    /// classifies the items, decides whether the data changed, and stores the new binding. Returns
    /// true only when it rebound.
    /// </summary>
    private bool BindToDataSource( object dataSource, string dataMember,
      bool onlyWhenNotSameList, out bool dataChanged )
    {
      dataChanged = false;
      bool isRealBoundGrid = false;

      GridControl containingGrid = m_parentGrid.GridControl;

      if( containingGrid == null )
        throw new GridInternalException( "It is not possible to bind to data if we are not associated with a grid control." );

      // For a detail grid, isRealBoundGrid marks a grid whose containing list is a DetailGrid. It
      // keeps the same-member shortcut below from skipping, and SubscribeToBindingEvents then
      // skips the CurrencyManager events.
      if( !( m_parentGrid is MasterGrid ) )
      {
        IStructuredList containingList = m_parentGrid.ContainingList;

        if( ( containingList != null ) && ( containingList.ListType == StructuredListType.DetailGrid ) )
          isRealBoundGrid = true;

        if( dataSource == null )
        {
          if( dataMember == m_dataMember )
          {
            if( onlyWhenNotSameList )
              return false;
          }

          // A null source is taken from the parent row's cell named by the member; a missing cell
          // throws, and the cell value becomes the source with the default member.
          DataRow parentDataRow = m_parentGrid.ParentDataRow;

          if( parentDataRow != null )
          {
            Cell parentDataRowCell = parentDataRow.Cells[ dataMember ];

            if( parentDataRowCell == null )
              throw new GridException( "The Column " + dataMember + " does not exist in the parent grid." );

            dataSource = parentDataRowCell.Value;
            dataMember = DataManager.DefaultDataMemberValue;
          }
        }

        if( dataSource == m_parentGrid.DataSource )
        {
          if( dataMember == m_dataMember )
          {
            if( onlyWhenNotSameList && !isRealBoundGrid )
              return false;
          }

          // A member under the grid's own source is resolved against the parent row. With parent
          // member "Customers" and member "Customers.Orders", the cell "Orders" is read. With an
          // empty parent member the whole member names the cell. A member not prefixed by the
          // parent's is kept as it is.
          if( ( dataMember != null ) && ( dataMember != string.Empty ) )
          {
            DataRow parentDataRow = m_parentGrid.ParentDataRow;

            if( parentDataRow != null )
            {
              DetailGrid parentGrid = m_parentGrid.ParentGrid;

              string parentDataMember = ( parentGrid == null ) ? null : parentGrid.DataMember;

              string dataMemberForParent = DataManager.DefaultDataMemberValue;

              bool getValueFromDataRow = false;

              if( ( parentDataMember == null ) || ( parentDataMember == DataManager.DefaultDataMemberValue ) )
              {
                getValueFromDataRow = true;
                dataMemberForParent = dataMember;
              }
              else if( dataMember.StartsWith( parentDataMember + "." ) )
              {
                getValueFromDataRow = true;
                // +1 for the '.'
                dataMemberForParent = dataMember.Substring( parentDataMember.Length + 1 );
              }

              if( getValueFromDataRow )
              {
                Cell parentDataRowCell = parentDataRow.Cells[ dataMemberForParent ];

                if( parentDataRowCell == null )
                  throw new GridException( "The Column " + dataMemberForParent + " does not exist in the parent grid." );

                dataSource = parentDataRowCell.Value;
                dataMember = DataManager.DefaultDataMemberValue;
              }
            }
          }
        }
      }

      // Even if the list returned by the currency manager is the same as the old one,
      // there is a chance that the properties returned by the managers are different.
      // Ex.: when changing the sort on a DataView using ApplySort.
      containingGrid.BeginBindingContextRead();
      CurrencyManager currencyManager =
        ( containingGrid.BindingContext[ dataSource, dataMember ] as CurrencyManager );
      containingGrid.EndBindingContextRead();

      if( currencyManager == null )
        throw new GridInternalException(
          "Impossible to bind the grid to the specified data source and member." );

      IList dataList = currencyManager.List;

      bool bound = false;

      // Rebinding happens unless onlyWhenNotSameList is set and both the list and the manager are
      // the same objects as before.
      if( !onlyWhenNotSameList || ( dataList != m_dataList )
        || ( currencyManager != m_currencyManager ) )
      {
        PropertyDescriptorCollection dataProperties = currencyManager.GetItemProperties();

        IBindingList bindingList = dataList as IBindingList;

        // GetElementType is non-null only for array lists: an int[][] gives JaggedArray, a
        // string[] or Guid[] gives SystemTypeArray, and any other array or non-array list, such as
        // a DataView, gives NotAnArray.
        Type dataListElementsType = dataList.GetType().GetElementType();

        DataManager.ArrayType dataSourceArrayType;

        if( dataListElementsType != null )
        {
          if( dataListElementsType.IsArray )
          {
            dataSourceArrayType = DataManager.ArrayType.JaggedArray;
          }
          else
          {
            bool isValueType = dataListElementsType.IsValueType;

            if( ( isValueType && dataListElementsType.IsPrimitive )
              || ( isValueType && ( dataListElementsType == SystemTypes.DecimalType || dataListElementsType == SystemTypes.DateTimeType || dataListElementsType == SystemTypes.TimeSpanType || dataListElementsType == SystemTypes.GuidType ) )
              || ( dataListElementsType == SystemTypes.StringType ) )
            {
              dataSourceArrayType = DataManager.ArrayType.SystemTypeArray;
            }
            else
            {
              dataSourceArrayType = DataManager.ArrayType.NotAnArray;
            }
          }
        }
        else
        {
          dataSourceArrayType = DataManager.ArrayType.NotAnArray;
        }

        // Assumed changed unless the new list holds the same rows as the old one. In that case the
        // fields are compared one by one: equal count and pairwise Equals mean unchanged. With no
        // cached fields, only a non-empty field set counts as a change.
        dataChanged = true;
        FieldDescriptor[] fieldDescriptors = null;

        if( onlyWhenNotSameList && CompareList( dataList, m_dataList ) )
        {
          fieldDescriptors = GetFields( dataSourceArrayType, dataProperties, true, dataList );

          if( m_fieldDescriptors == null )
          {
            dataChanged = ( fieldDescriptors.Length > 0 );
          }
          else
          {
            if( fieldDescriptors.Length == m_fieldDescriptors.Length )
            {
              dataChanged = false;

              int length = fieldDescriptors.Length;
              for( int index = 0; index < length; index++ )
              {
                if( !m_fieldDescriptors[ index ].Equals( fieldDescriptors[ index ] ) )
                {
                  dataChanged = true;
                  break;
                }
              }
            }
          }
        }

        if( dataChanged )
          containingGrid.PaintManager.SuspendLayout();

        try
        {
          // The rows are cleared only when the data changed. Otherwise the old rows are kept and
          // now read from the new list.
          this.UnbindFromDataSource( dataChanged );

          // set up new binding
          m_currencyManager = currencyManager;
          m_bindingList = bindingList;
          m_dataList = dataList;
          m_dataProperties = dataProperties;
          // Stays null unless the comparison above built it, so GetFields recomputes it on demand.
          m_fieldDescriptors = fieldDescriptors;

          m_dataSourceArrayType = dataSourceArrayType;

          this.SubscribeToBindingEvents( isRealBoundGrid );

          bound = true;
          m_bound = true;
        }
        finally
        {
          if( dataChanged )
            containingGrid.PaintManager.ResumeLayout();
        }
      }

      return bound;
    }

    /// <summary>
    /// Template grids get no CurrencyManager events, and position tracking needs
    /// m_followCurrencyManagerPosition. ListChanged is hooked only on binding lists that raise
    /// change notifications.
    /// </summary>
    private void SubscribeToBindingEvents( bool isDetailGridTemplate )
    {
      if( !isDetailGridTemplate )
      {
        if( m_currencyManager != null )
        {
          if( m_followCurrencyManagerPosition )
          {
            m_currencyManager.CurrentChanged += new EventHandler( CurrencyManager_CurrentChanged );
            m_currencyManager.PositionChanged += new EventHandler( CurrencyManager_PositionChanged );
          }

          m_currencyManager.ItemChanged += new ItemChangedEventHandler( CurrencyManager_ItemChanged );
        }
      }

      // A PropertyDescriptor does not have to be present if the custom decriptor
      // does not support notification. Currently this kind of binding list is not
      // supported by the grid, will treat it as if PropertyDescriptor was not present.

      if( ( m_bindingList != null ) && ( m_bindingList.SupportsChangeNotification ) )
        m_bindingList.ListChanged += new ListChangedEventHandler( BindingList_ListChanged );
    }

    private void CreateDataRows()
    {
      this.CreateDataRows( false );
    }

    /// <summary>
    /// Requires a binding and rejects nested calls. It returns without work when rows already
    /// exist, during batch initialization, when the grid delays bound rows (unless forced), and for
    /// a detail grid template. Otherwise it rebuilds the whole row list from the data list. A Reset
    /// notification is raised whether it succeeds or fails.
    /// </summary>
    internal void CreateDataRows( bool forceDataRowsCreation )
    {
      if( !m_bound )
        throw new InvalidOperationException( "An attempt was made to read data from the data source while not bound to a data source." );

      if( m_inCreateDataRow )
        throw new InvalidOperationException( "An attempt was made to read the data from the data source while already reading it." );

      if( m_createDataRowsDone )
        return;

      if( m_parentGrid.InBatchInitialization )
        return;

      if( ( !forceDataRowsCreation ) && ( m_parentGrid.ShouldDelayBoundDataRowCreation ) )
        return;

      IStructuredList containingList = m_parentGrid.ContainingList;

      if( ( containingList != null ) && ( containingList.ListType == StructuredListType.DetailGrid ) )
      {
        // Our data rows will be cloned when the detail grid
        // template row will be cloned
        m_createDataRowsDone = true;
        return;
      }

      this.DataRows.InternalClear();
      m_inCreateDataRow = true;

      MasterGrid root = m_parentGrid.GetRootGrid();
      // Cells are held strongly only when the root grid uses no UI virtualization.
      bool useStrongRef = ( root.UIVirtualizationMode == UIVirtualizationMode.None );

      try
      {
        // 1. Create the CellItemList's.
        DataRow dataRowTemplate = m_parentGrid.DataRowTemplate;
        ColumnList columns = m_parentGrid.Columns;

        int dataListCount = m_dataList.Count;

        for( int dataListIndex = 0; dataListIndex < dataListCount; dataListIndex++ )
        {
          DataRow newDataRow = (DataRow)dataRowTemplate.CreateInstance();
          // Row i is bound to item i, which keeps the index equal to the item's position that
          // GetDataCellValue and the change handlers rely on.
          newDataRow.InitializeBinding( dataListIndex, columns );

          this.SetNewDataRow( newDataRow );
          try
          {
            m_unsortedDataRows.InternalInsert( dataListIndex, newDataRow );
          }
          finally
          {
            this.SetNewDataRow( null );
          }

          CellList cells = newDataRow.Cells;
          int cellsCount = cells.Count;
          for( int cellIndex = 0; cellIndex < cellsCount; cellIndex++ )
          {
            // Promotion goes by index whether or not the raw item is a Cell; only actual Cell
            // entries get the value-changed call.
            Cell cellCandidate = cells.GetRawItem( cellIndex ) as Cell;

            if( useStrongRef )
              cells.PromoteToStrongRef( cellIndex );

            if( cellCandidate != null )
              cellCandidate.InvokeOnValueChanged( false );
          }

          newDataRow.InvokeOnCellValueChanged( false, null );
        }

        // Set only after every item has a row, so a failure part way leaves the flag false and the
        // next call starts over.
        m_createDataRowsDone = true;

      }
      catch
      {
        // Partial rows are removed so the list never holds fewer rows than items with the done
        // flag set.
        this.DataRows.InternalClear();
        throw; // Rethrow the exception
      }
      finally
      {
        m_inCreateDataRow = false;
        this.InvokeOnDataRowsChanged( new DataRowsChangedEventArgs( DataRowsChangedType.Reset, null, null ) );
      }

    }

    /// <summary>
    /// Runs once the source finishes initializing; SetDataBinding then sees IsInitialized true,
    /// detaches this handler and binds with the stored source and member.
    /// </summary>
    private void ISupportInitializeNotificationInitialized( object sender, EventArgs e )
    {
      this.SetDataBinding( m_dataSource, m_dataMember );
    }

    /// <summary>
    /// The old current row is invalidated before the move and the new one after it, so both
    /// repaint.
    /// </summary>
    private void CurrencyManager_CurrentChanged( object sender, EventArgs e )
    {
      if( m_currentDataRow != null )
        m_currentDataRow.Invalidate();

      this.SetNewPosition();

      if( m_currentDataRow != null )
        m_currentDataRow.Invalidate();
    }

    /// <summary>
    /// Skipped during binding and binding-context reads. Index -1 means the whole list changed and
    /// triggers a rebind; for lists that raise ListChanged it is a rebind only if the list or
    /// manager changed. In-range indices raise Modified only for lists without change notification,
    /// since the others report through ListChanged. With 5 rows, index 7 rebinds and index 5 does
    /// nothing.
    /// </summary>
    private void CurrencyManager_ItemChanged( object sender, ItemChangedEventArgs e )
    {
      if( ( m_inForceDataBinding ) )
        return;

      GridControl containingGrid = m_parentGrid.GridControl;

      if( ( containingGrid != null ) && ( containingGrid.InReadingBindingContext ) )
        return;

      int itemIndex = e.Index;
      int dataRowsCount = ( m_unsortedDataRows == null ) ? 0 : m_unsortedDataRows.Count;
      bool supportsChangeNotification = ( m_bindingList == null ) || ( m_bindingList.SupportsChangeNotification );

      if( itemIndex == -1 )
      {
        this.ForceDataBinding( m_dataSource, m_dataMember, supportsChangeNotification, true );
      }
      else
      {
        if( ( itemIndex >= 0 ) && ( itemIndex < dataRowsCount ) )
        {
          if( !supportsChangeNotification && m_createDataRowsDone )
          {
            DataRow dataRow = m_unsortedDataRows[ itemIndex ];
            this.InvokeOnDataRowsChanged( new DataRowsChangedEventArgs( DataRowsChangedType.Modified, dataRow, dataRow ) );
          }
        }
        else if( ( itemIndex > dataRowsCount ) || ( itemIndex == -1 ) )
        {
          this.ForceDataBinding( m_dataSource, m_dataMember, supportsChangeNotification, true );
        }
      }

    }

    /// <summary>
    /// Same sequence as CurrentChanged; both can fire for one position change, and the second call
    /// finds the row already current.
    /// </summary>
    private void CurrencyManager_PositionChanged( object sender, EventArgs e )
    {
      if( m_currentDataRow != null )
        m_currentDataRow.Invalidate();

      this.SetNewPosition();

      if( m_currentDataRow != null )
        m_currentDataRow.Invalidate();
    }

    /// <summary>
    /// Skips notifications during binding and binding-context reads. It marks the guard as
    /// DataSourceBinding only if it was idle, and restores it only in that case. Schema changes
    /// rebind fully. Every other change is ignored for a detail grid template, because its rows
    /// come from cloning.
    /// </summary>
    private void BindingList_ListChanged( object sender, ListChangedEventArgs e )
    {
      if( ( m_inForceDataBinding ) )
        return;

      GridControl containingGrid = m_parentGrid.GridControl;

      if( ( containingGrid != null ) && ( containingGrid.InReadingBindingContext ) )
        return;

      bool resetDataBoundModificationOrigin =
        ( m_dataBoundModificationOrigin == DataBoundModificationOrigin.None );

      if( resetDataBoundModificationOrigin )
        m_dataBoundModificationOrigin = DataBoundModificationOrigin.DataSourceBinding;

      try
      {
        switch( e.ListChangedType )
        {
          case ListChangedType.PropertyDescriptorAdded:
          case ListChangedType.PropertyDescriptorChanged:
          case ListChangedType.PropertyDescriptorDeleted:
            {
              this.ForceDataBinding( m_dataSource, m_dataMember, false, true );
            }
            break;

          default:
            {
              IStructuredList containingList = m_parentGrid.ContainingList;

              if( ( containingList != null ) && ( containingList.ListType == StructuredListType.DetailGrid ) )
                return; // ignore this event


              switch( e.ListChangedType )
              {
                case ListChangedType.Reset:
                  {
                    // The done flag is cleared first so that CreateDataRows rebuilds instead of
                    // returning early.
                    m_createDataRowsDone = false;
                    this.CreateDataRows();
                  }
                  break;

                case ListChangedType.ItemAdded:
                  {
                    try
                    {
                      // Adds before rows exist are ignored, and an add announced by AddNew
                      // consumes one ignore entry instead of creating a row.
                      int ignoreItemAddedEvents = m_ignoreItemAddedEvent.Count;

                      if( ( m_createDataRowsDone ) && ( ignoreItemAddedEvents == 0 ) )
                      {
                        int newIndex = e.NewIndex;
                        // The gap between list count and row count tells what happened: 11 items
                        // against 10 rows gives 1, so one row is inserted at NewIndex; 0 means the
                        // row already exists; any other gap rebuilds all rows.
                        int dataRowAddedToDataSource = m_dataList.Count - ( ( m_unsortedDataRows == null ) ? 0 : m_unsortedDataRows.Count );

                        // none or more than 1 means solution is to create all data rows
                        if( dataRowAddedToDataSource == 0 )
                        {
                          // if == 0, then it is an add from AddNew on the GridControl and nothing has to be done
                          if( m_lastInsertedItemIndex == -1 )
                          {
                            m_parentGrid.UpdateRectangles();
                          }
                          else
                          {
                            // A zero gap right after a single insertion is the second add of a
                            // DataSet remove/insert pair, so the row inserted earlier has its edit
                            // ended and the pending pair is cleared.
                            m_lastInsertedItemIndex = -1;

                            try
                            {
                              m_lastInsertedDataRow.EndEdit();
                            }
                            finally
                            {
                              m_lastInsertedDataRow = null;
                            }
                          }
                        }
                        else if( dataRowAddedToDataSource == 1 && m_unsortedDataRows != null )
                        {
                          // Used when there is an update in DataSet rows.
                          // The row is updated as a remove/insert pair, with the
                          // inserted row at the end of the list...

                          m_lastInsertedItemIndex = newIndex;

                          this.AddRowFromSourceNewIndex( newIndex );

                          m_lastInsertedDataRow = m_unsortedDataRows[ newIndex ];

                          foreach( Cell cell in m_lastInsertedDataRow.Cells )
                            cell.InvokeOnValueChanged( false );

                          m_lastInsertedDataRow.InvokeOnCellValueChanged( false, null );
                        }
                        else
                        {
                          m_createDataRowsDone = false;
                          this.CreateDataRows();
                        }

                        this.SetNewPosition();
                      }
                      else
                      {
                        // do not need to change the m_createDataRowDone, not created yet by AddNew

                        if( ignoreItemAddedEvents > 0 )
                          m_ignoreItemAddedEvent.RemoveAt( ignoreItemAddedEvents - 1 );
                      }

                    }
                    catch
                    {
                      if( m_unsortedDataRows != null )
                        m_unsortedDataRows.InternalClear();

                      m_createDataRowsDone = false;
                      throw;
                    }
                  }
                  break;

                case ListChangedType.ItemChanged:
                  {
                    // Indices at or past the row count are ignored. For a row that is not
                    // suspended, a value-changed call runs only once rows are built, while the
                    // repaint runs either way.
                    int changedIndex = e.NewIndex;

                    // dataRows.Count represent the last index
                    if( ( m_unsortedDataRows != null ) && ( changedIndex < m_unsortedDataRows.Count ) )
                    {
                      DataRow changedDataRow = m_unsortedDataRows[ changedIndex ];

                      if( ( m_createDataRowsDone ) && ( !m_preventDataRowModifiedEvent.Contains( changedDataRow ) ) )
                        changedDataRow.InvokeOnCellValueChanged( true, null );

                      // no invalidation is performed if the dataRow has not been created yet
                      changedDataRow.SmartInvalidate( false, true );
                    }
                    else
                    {
                      // silently discard if DataRow cell has not been created yet
                    }
                  }
                  break;

                case ListChangedType.ItemDeleted:
                  {
                    try
                    {
                      if( m_createDataRowsDone )
                      {
                        // An index registered through IgnoreItemRemovedEvent consumes one entry
                        // and keeps the row; otherwise the row at that index is removed, the
                        // current row is recomputed, and Removed is raised with the old row.
                        int ignoreItemRemovedEventAtIndex = m_ignoreItemRemovedEvent.IndexOf( e.NewIndex );

                        if( ignoreItemRemovedEventAtIndex != -1 )
                        {
                          m_ignoreItemRemovedEvent.RemoveAt( ignoreItemRemovedEventAtIndex );
                        }
                        else
                        {
                          // when unbinding from DataSet, DataRow list is cleared
                          if( m_unsortedDataRows != null )
                          {
                            DataRow oldRemovedDataRow = m_unsortedDataRows[ e.NewIndex ];
                            m_unsortedDataRows.InternalRemoveAt( e.NewIndex );

                            this.SetNewPosition();
                            this.InvokeOnDataRowsChanged( new DataRowsChangedEventArgs( DataRowsChangedType.Removed, oldRemovedDataRow, null ) );
                          }
                        }
                      }
                    }
                    catch
                    {
                      // After any failure the rows are cleared and the flag reset, so the next
                      // read rebuilds them all rather than trusting rows that may be out of step.
                      if( m_unsortedDataRows != null )
                        m_unsortedDataRows.InternalClear();

                      m_createDataRowsDone = false;
                      throw;
                    }
                  }
                  break;

                case ListChangedType.ItemMoved:
                  {
                    try
                    {
                      if( m_createDataRowsDone )
                      {
                        int oldIndex = e.OldIndex;
                        int newIndex = e.NewIndex;

                        int dataListCount = m_dataList.Count;
                        int dataRowsCount = m_unsortedDataRows.Count;
                        // Count gap as in ItemAdded: a negative old index is handled as an add, a
                        // negative new index as a delete, and two valid indices as a move.
                        int dataRowAddedToDataSource = dataListCount - dataRowsCount;

                        if( oldIndex < 0 ) // ItemAdded
                        {
                          // A gap of 1 with NewIndex between 0 and the list count inserts one row;
                          // any other nonzero gap rebuilds, and no gap means the row is already
                          // there.
                          if( dataRowAddedToDataSource != 0 )
                          {
                            if( ( dataRowAddedToDataSource == 1 ) && ( newIndex >= 0 ) && ( newIndex <= dataListCount ) )
                            {
                              this.AddRowFromSourceNewIndex( newIndex );
                            }
                            else
                            {
                              m_createDataRowsDone = false;
                              this.CreateDataRows();
                            }
                          }
                        }
                        else if( newIndex < 0 ) // ItemDeleted
                        {
                          if( dataRowAddedToDataSource != 0 )
                          {
                            // A gap of -1 removes the row at OldIndex; any other nonzero gap
                            // rebuilds.
                            if( ( dataRowAddedToDataSource == -1 ) && ( oldIndex >= 0 ) && ( oldIndex <= dataListCount ) )
                            {
                              m_unsortedDataRows.InternalRemoveAt( oldIndex );
                            }
                            else
                            {
                              m_createDataRowsDone = false;
                              this.CreateDataRows();
                            }
                          }
                        }
                        else if( dataRowAddedToDataSource == 0 )
                        {
                          // With 10 rows, a move from 2 to 7 reorders the rows and refreshes the
                          // moved one. If either index is outside the rows, only the layout is
                          // recomputed, and a move that changed the count rebuilds everything.
                          if( ( newIndex < dataRowsCount ) && ( oldIndex < dataRowsCount ) )
                          {
                            m_unsortedDataRows.Move( oldIndex, newIndex );
                            DataRow changedDataRow = m_unsortedDataRows[ newIndex ];
                            changedDataRow.SmartInvalidate( false, true );
                            changedDataRow.InvokeOnCellValueChanged( true, null );
                          }
                          else
                          {
                            m_parentGrid.UpdateRectangles();
                          }
                        }
                        else
                        {
                          m_createDataRowsDone = false;
                          this.CreateDataRows();
                        }

                        this.SetNewPosition();
                      }
                    }
                    catch
                    {
                      if( m_unsortedDataRows != null )
                        m_unsortedDataRows.InternalClear();

                      m_createDataRowsDone = false;
                      throw;
                    }
                  }
                  break;
              }
            }
            break;
        }
      }
      finally
      {
        if( resetDataBoundModificationOrigin )
          m_dataBoundModificationOrigin = DataBoundModificationOrigin.None;
      }
    }

    /// <summary>
    /// Inserts one row bound to the given source index and raises Inserted. Any failure clears all
    /// rows and resets the done flag before rethrowing, so the next read rebuilds.
    /// </summary>
    private void AddRowFromSourceNewIndex( int index )
    {
      try
      {
        DataRow newDataRow = (DataRow)m_parentGrid.DataRowTemplate.CreateInstance();
        newDataRow.InitializeBinding( index, m_parentGrid.Columns );

        this.SetNewDataRow( newDataRow );
        try
        {
          this.DataRows.InternalInsert( index, newDataRow );
        }
        finally
        {
          this.SetNewDataRow( null );
        }

        this.InvokeOnDataRowsChanged( new DataRowsChangedEventArgs( DataRowsChangedType.Inserted, null, newDataRow ) );
      }
      catch
      {
        if( m_unsortedDataRows != null )
          m_unsortedDataRows.InternalClear();

        m_createDataRowsDone = false;
        throw;
      }
    }

    /// <summary>
    /// Makes the row at the manager's position current, or none when the position is -1 or past the
    /// rows; with position 3 and 2 rows the current row becomes null. Requires a currency manager.
    /// </summary>
    private void SetNewPosition()
    {
      int currentPosition = m_currencyManager.Position;

      if( currentPosition != -1 )
      {
        if( ( m_unsortedDataRows != null ) && ( currentPosition < m_unsortedDataRows.Count ) )
        {
          this.SetCurrentDataRow( m_unsortedDataRows[ currentPosition ] );
          return;
        }
      }


      this.SetCurrentDataRow( null );
    }

    private bool CompareList( IList list1, IList list2 )
    {
      if( ReferenceEquals( list1, list2 ) )
        return true;

      // The purpose of this method is to help Datasets re binding. We put this evaluation
      // first because Datasets bail out on most value comparisions, including
      // Equals, referenceEquals and "==".
      // Note: If we can't cast one object to a DataView then lets consider it has
      // changed and bind all over... It usually does not matter because it does not happen
      // too often.

      if( !( list1 is DataView ) || !( list2 is DataView ) )
        return false;

      // 1) Are DataView's in the same namespace ? - Then fine...
      if( ( (DataView)list1 ).Table != ( (DataView)list2 ).Table )
        return false;

      // 2) Are DataView's "consistent" in the same way ?...
      int count = ( (DataView)list1 ).Count;

      if( count != ( (DataView)list2 ).Count )
        return false;

      // Rows are compared by reference at each position, so the same rows in a different sort
      // order count as different and BindToDataSource rebuilds.
      for( int i = 0; i < count; i++ )
      {
        if( ( (DataView)list1 )[ i ].Row != ( (DataView)list2 )[ i ].Row )
          return false;
      }

      return true;
    }

    /// <summary>
    /// Unbound gives an empty array. A jagged list gives fields "0" to "n-1", typed by the first
    /// item's element type. A SystemTypeArray gives one field "0" of the list's element type.
    /// Otherwise there is one field per property descriptor, copying its name, display name, type
    /// and read-only flag. Array fields are never read-only.
    /// </summary>
    private FieldDescriptor[] GetFields( DataManager.ArrayType dataSourceArrayType, PropertyDescriptorCollection dataProperties, bool bound, IList dataList )
    {
      int length = 0;

      if( bound )
      {
        switch( dataSourceArrayType )
        {
          case DataManager.ArrayType.JaggedArray:
            // Reads item 0 to size the fields, an empty list gives no fields, and later
            // items are assumed to be just as wide. For example, a first item of type int[3] gives
            // the fields "0", "1" and "2".
            length = ( dataList.Count > 0 ) ? ( (Array)dataList[ 0 ] ).GetLength( 0 ) : 0; // length for first dimension only
            break;

          case DataManager.ArrayType.SystemTypeArray:
            length = 1;
            break;

          case DataManager.ArrayType.NotAnArray:
            length = dataProperties.Count;
            break;

          default:
            throw new GridInternalException( "Unhandled datatype." );
        }
      }

      FieldDescriptor[] fieldDescriptors = new FieldDescriptor[ length ];

      if( bound )
      {
        switch( dataSourceArrayType )
        {
          case DataManager.ArrayType.JaggedArray:
            // firstDim is null only for an empty list, and then length is 0, so the loop never
            // reads it.
            Array firstDim = ( dataList.Count > 0 ) ? (Array)dataList[ 0 ] : null;
            for( var index = 0; index < length; index++ )
            {
              string indexString = index.ToString( CultureInfo.InvariantCulture );
              // The field type is the element type of the first item's array, so an int[] first
              // item makes every field int.
              fieldDescriptors[ index ] = new FieldDescriptor( indexString, indexString, firstDim.GetType().GetElementType(), false );
            }
            break;

          case DataManager.ArrayType.SystemTypeArray:
            // SystemTypeArray is chosen only for array lists, so the element type here is set; a
            // string[] list gives a single string field.
            fieldDescriptors[ 0 ] = new FieldDescriptor( "0", "0", dataList.GetType().GetElementType(), false );
            break;

          case DataManager.ArrayType.NotAnArray:
            for( int index = 0; index < length; index++ )
            {
              PropertyDescriptor newPropertyDescriptor = dataProperties[ index ];
              fieldDescriptors[ index ] = new FieldDescriptor( newPropertyDescriptor.Name, newPropertyDescriptor.DisplayName, newPropertyDescriptor.PropertyType, newPropertyDescriptor.IsReadOnly );
            }
            break;

          default:
            throw new GridInternalException( "Unhandled datatype." );
        }
      }

      return fieldDescriptors;
    }

    /// <summary>
    /// Raised by SetCurrentDataRow whenever the current row actually changes and
    /// PreventCurrentDataRowChangedEvent is not active.
    /// </summary>
    public event EventHandler CurrentDataRowChanged;
    protected virtual void OnCurrentDataRowChanged( EventArgs e )
    {
      if( CurrentDataRowChanged != null )
        CurrentDataRowChanged( this, e );
    }

    private DetailGrid m_parentGrid;
    private bool m_followCurrencyManagerPosition;

    /// <summary>
    /// Rows in data-list order, where row i is bound to item i; index-based handlers and
    /// GetDataCellValue rely on this.
    /// </summary>
    private DataRowList m_unsortedDataRows;

    private string m_dataMember = DataManager.DefaultDataMemberValue;

    private bool m_bound = false;

    private object m_dataSource;
    private DataManager.ArrayType m_dataSourceArrayType;

    private CurrencyManager m_currencyManager = null;
    private IBindingList m_bindingList = null;
    private IList m_dataList = null;
    private PropertyDescriptorCollection m_dataProperties = null;
    /// <summary>
    /// Cached field list; null means GetFields must rebuild it.
    /// </summary>
    private FieldDescriptor[] m_fieldDescriptors;
    private bool m_inCreateDataRow = false;
    /// <summary>
    /// True once rows mirror the list. Change handlers only patch rows while it is set, and every
    /// failure path resets it.
    /// </summary>
    private bool m_createDataRowsDone;
    private bool m_inForceDataBinding;
    private bool m_inAddNew;

    /// <summary>
    /// Row inserted for the first add of a DataSet remove/insert pair; its edit is ended when the
    /// matching zero-gap ItemAdded arrives.
    /// </summary>
    private DataRow m_lastInsertedDataRow = null;
    private int m_lastInsertedItemIndex = -1;

    /// <summary>
    /// Rows whose Modified notifications are muted; may hold duplicates and null.
    /// </summary>
    private ArrayList m_preventDataRowModifiedEvent = new ArrayList( 0 );
    private ArrayList m_ignoreItemAddedEvent = new ArrayList( 0 );
    private ArrayList m_ignoreItemRemovedEvent = new ArrayList( 0 );
    /// <summary>
    /// Nesting depth of PreventCurrentDataRowChangedEvent; zero means the event is raised.
    /// </summary>
    private int m_preventCurrentDataRowChanged;

    private DataRow m_newDataRow = null; // Keep track of a new DataRow that has been manually added.

    /// <summary>
    /// Idle until a binding entry point or ListChanged marks DataSourceBinding; AddNew requires
    /// DataRowList.
    /// </summary>
    private DataBoundModificationOrigin m_dataBoundModificationOrigin =
      DataBoundModificationOrigin.None;

    /// <summary>
    /// Kept in step with the CurrencyManager position through SetNewPosition and SetCurrentDataRow.
    /// </summary>
    private DataRow m_currentDataRow = null;

  }
}
