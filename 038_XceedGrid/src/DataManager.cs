/*
 * Connects a detail grid to a Windows Forms data source and keeps one DataRow per source item in
 * an unsorted row list. Binding resolves the source and member through the grid control's
 * BindingContext into a CurrencyManager, then keeps the underlying IList, its IBindingList view
 * and the item property descriptors. The usual call chain is SetDataBinding or
 * ChangingBindingContext, then ForceDataBinding, then BindToDataSource, then CreateDataRows. After
 * binding, ListChanged and CurrencyManager events update the rows and the current row in place.
 * Reentrancy flags, an origin marker and several ignore lists stop the grid from reacting to
 * changes it started itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Globalization;
using System.Reflection;

using Xceed.Grid.Collections;

using Xceed.Utils;
using Xceed.Utils.Collections;
using Xceed.Utils.Exceptions;

namespace Xceed.Grid
{
  /// <summary>
  /// Holds the binding state of one DetailGrid. Callers must respect the origin marker:
  /// SetDataBinding, ChangingBindingContext and ReadDataRows require it to be None, while AddNew
  /// requires it to be DataRowList.
  /// </summary>
  internal class DataManager
  {
    /// <summary>
    /// Chooses how GetFields and GetDataCellValue read an item. NotAnArray reads items through
    /// property descriptors. JaggedArray items are arrays indexed by column position.
    /// SystemTypeArray items are single primitive, Decimal, DateTime, TimeSpan, Guid or string
    /// values, exposed as one field.
    /// </summary>
    public enum ArrayType
    {
      NotAnArray,
      JaggedArray,
      SystemTypeArray
    }

    /// <summary>
    /// The flag decides only whether SubscribeToBindingEvents hooks CurrentChanged and
    /// PositionChanged, so that the current row follows the CurrencyManager.
    /// </summary>
    public DataManager( DetailGrid grid, bool followCurrencyManagerPosition )
    {
      if( grid == null )
        throw new ArgumentNullException( "grid" );

      m_followCurrencyManagerPosition = followCurrencyManagerPosition;
      m_parentGrid = grid;
    }

    /// <summary>
    /// True only between a successful BindToDataSource and the next
    /// UnbindFromDataSourceWithoutRaisingEvent; a stored source that has not been resolved leaves
    /// it false.
    /// </summary>
    public bool Bound
    {
      get
      {
        return m_bound;
      }
    }

    /// <summary>
    /// Created on first access, so callers get an empty list even before any binding;
    /// CreateDataRows and AddRowFromSourceNewIndex go through this getter before using the field
    /// directly.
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
    /// Pushes the row's index to the CurrencyManager only when the position differs. Setting
    /// Position raises PositionChanged, which reaches SetNewPosition and calls back here with the
    /// same row; the equality test at the top ends that loop. A null row leaves the manager's
    /// position unchanged. The CurrentDataRowChanged event is skipped while
    /// PreventCurrentDataRowChangedEvent calls outnumber the resume calls.
    /// </summary>
    public void SetCurrentDataRow( DataRow value )
    {
      if( m_currentDataRow != value )
      {
        m_currentDataRow = value;

        // Synchronize with the CurrencyManager
        if( m_currencyManager != null && m_currentDataRow != null )
        {
          int position = m_currentDataRow.Index;

          if( m_currencyManager.Position != position )
            m_currencyManager.Position = position;
        }

        if( m_preventCurrentDataRowChanged == 0 )
          this.OnCurrentDataRowChanged( EventArgs.Empty );
      }
    }

    public IList DataList
    {
      get
      {
        return m_dataList;
      }
    }

    /// <summary>
    /// An unbound grid always allows new rows. A bound grid needs an IBindingList that allows new
    /// items and raises change notifications. For example, a plain array bound through a
    /// CurrencyManager has no IBindingList, so this returns false.
    /// </summary>
    public bool AllowNew
    {
      get
      {
        //In case the DetailGrid is bound through its
        //Related master grid row (when grid is a PropertyEntry)
        //m_currencyManager and m_bindingList will always be null.
        return ( !m_bound || ( 
          ( m_bindingList != null ) && 
          ( m_bindingList.AllowNew ) && 
          ( m_bindingList.SupportsChangeNotification ) ) );          
      }
    }

    /// <summary>
    /// Unlike AllowNew and AllowRemove, a bound list without an IBindingList still counts as
    /// editable; only an IBindingList reporting AllowEdit false blocks edits.
    /// </summary>
    public bool AllowEdit
    {
      get
      {
        return ( !m_bound || ( m_bindingList == null ) || ( m_bindingList.AllowEdit ) );
      }
    }

    /// <summary>
    /// Adds list-level checks on top of the IBindingList flags, so a read-only or fixed-size list
    /// refuses removal even when its binding list reports AllowRemove.
    /// </summary>
    public bool AllowRemove
    {
      get
      {
        return ( !m_bound || ( 
          ( m_bindingList != null ) && 
          ( m_bindingList.AllowRemove ) && 
          ( m_bindingList.SupportsChangeNotification ) && 
          ( !m_dataList.IsReadOnly ) && 
          ( !m_dataList.IsFixedSize ) ) );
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
    /// Records which operation is changing bound data. Entry points compare it against None or
    /// DataRowList to reject calls made from the wrong path, and each one resets it in a finally
    /// block.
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

    /// <summary>
    /// The row currently being inserted. SetNewDataRow ends the edit of the previous row when a new
    /// one replaces it.
    /// </summary>
    public DataRow NewDataRow
    {
      get
      {
        return m_newDataRow;
      }
    }

    public ArrayType DataSourceArrayType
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
    /// Builds a row from the grid's template. When bound, it first appends an item to the
    /// IBindingList and binds the row to that item's index. When unbound, it binds to the next grid
    /// row index. The three guards reject direct calls, sources that do not allow insertion, and
    /// nested AddNew calls.
    /// </summary>
    public DataRow AddNew()
    {
      if( m_dataBoundModificationOrigin != DataBoundModificationOrigin.DataRowList )
        throw new InvalidOperationException( "An attempt was made to call AddNew directly from the DataManager. AddNew must be called on GridControl.DataRows." );
      
      if( !this.AllowNew )
        throw new InvalidOperationException( "An attempt was made to insert a new data row into a data source that does not support insertion." );

      if( m_inAddNew )
        throw new InvalidOperationException( "An attempt was made to add a new data row to the data source while another data row is being added." );
      
      // Commits any row still pending from an earlier insertion before starting another one.
      if( m_newDataRow != null )
        m_newDataRow.EndEdit();

      m_inAddNew = true;
      
      DataRow addedRow = null;

      try
      {

        addedRow = (DataRow)m_parentGrid.DataRowTemplate.CreateInstance();

        // If bound, we need to add the undelying data here.
        if( m_bound )
        {
          if( ( m_bindingList != null ) && ( m_bindingList.AllowNew ) )
          {
            int addedCount;
            // The count taken before the call becomes the new item's index. For example, a list of
            // 5 items binds the new row to index 5.
            addedCount = m_dataList.Count;

            // While this key is registered, the ItemAdded branch of BindingList_ListChanged drops
            // one ignore entry instead of inserting its own row, so the item is not added twice.
            // The ItemAdded branch may already have removed the entry; in that case the finally
            // call finds nothing to remove.
            this.IgnoreItemAddedEvent( this );

            try
            {
              m_bindingList.AddNew();
            }
            finally
            {
              this.ResumeItemAddedEvent( this );
            }

            addedRow.InitializeBinding( addedCount, m_parentGrid.Columns );
          }
          else
          {
            throw new InvalidOperationException( "An attempt was made to insert a new data row into a data source that does not support insertion." );
          }
        }
        else
        {
          // Without a data list, the row index is simply the current number of grid rows.
          addedRow.InitializeBinding( m_parentGrid.DataRows.Count, m_parentGrid.Columns );
        }

        addedRow.BeginEditForNewDataRow( m_parentGrid );
      }
      finally
      {
        // Cleared even when creation throws, so a failed insertion does not block every later
        // AddNew.
        m_inAddNew = false;
      }

      return addedRow;
    }

    /// <summary>
    /// Gives this manager the same binding objects as the source manager by reference assignment,
    /// so both watch one CurrencyManager and list. It then clones every source row into a fresh
    /// list owned by this grid. Returns null, and leaves the row list unset, when the source never
    /// created its rows list.
    /// </summary>
    public DataRowList CopyDataFrom( DataManager source, bool isDetailGridTemplate, Hashtable clonedTemplateList )
    {
      m_bindingList = source.m_bindingList;
      m_bound = source.m_bound;
      m_createDataRowsDone = source.m_createDataRowsDone;
      m_currencyManager = source.m_currencyManager;
      m_dataList = source.m_dataList;
      m_dataProperties = source.m_dataProperties;
      m_dataSourceArrayType = source.m_dataSourceArrayType;
      m_fieldDescriptors = source.m_fieldDescriptors;

      //Needed for the AttachToTemplateHelper not work
      m_dataSource = source.m_dataSource;
      m_dataMember = source.m_dataMember;

      // Template copies pass true, which skips the CurrencyManager handlers but still hooks
      // ListChanged when the list supports change notification.
      SubscribeToBindingEvents( isDetailGridTemplate );

      if( source.m_unsortedDataRows != null )
      {
        // Takes a snapshot of the destination grid's columns so that every cloned row can point
        // its cells at them.
        Column[] columnArray = new Column[ m_parentGrid.Columns.Count ];
        m_parentGrid.Columns.CopyTo( columnArray, 0 );

        m_unsortedDataRows = new DataRowList( m_parentGrid,
          source.m_unsortedDataRows.Count );

        DataRowList sourceList = source.m_unsortedDataRows;
        int count = sourceList.Count;

        for( int i = 0; i < count; i++ )
        {
          DataRow currentTemplateRow = sourceList[i];

          DataRow newDataRow = currentTemplateRow.
            CreateInstance() as DataRow;

          // Since the columns of the cell use the same instance of
          // column as the Grid, if we want to clone a master grid,
          // all the column and pre-created calculated cell must use
          // thecolumns of the destination grid (the one being cloned in).
          // This is why we must do this here. The alternative would be
          // to clone the columns, but this would mean all the columns in
          // the column collections would have to use the cloned column
          // instead of the previous ones.
          newDataRow.AssignNewColumnOnCells( columnArray );

          // Binds the clone to the same data position as the template row it was made from.
          newDataRow.InitializeCloneBinding( currentTemplateRow );

          m_unsortedDataRows.ArrayAdd( newDataRow );

          newDataRow.SetParentGrid( m_parentGrid );

          // We always set preventCreateCutTemplate to true since:
          // - If we are cloning a Masterdetailrow template grid,
          // all the detail grid template won't need their own copy
          // - If we are cloning a detailgrid template. Since there is
          // a copy made for each row of the parent source, the templates
          // will be destroyed one by one cause we won't have any reference
          // to them.
          newDataRow.DetachFromTemplate(currentTemplateRow, 
            isDetailGridTemplate, clonedTemplateList, isDetailGridTemplate );
        }

        // Aligns the current row with the shared CurrencyManager's position once all clones exist.
        if( m_currencyManager != null )
        {
          this.SetNewPosition();
        }

        return m_unsortedDataRows;
      }

      return null;
    }

    /// <summary>
    /// Returns -1 when no CurrencyManager is attached, which is the same value a manager reports
    /// for an empty list.
    /// </summary>
    public int GetPosition()
    {
      if( m_currencyManager != null )
        return m_currencyManager.Position;

      return -1;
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

    // DataSourceBinding - From the DataSource or DataMember Property
    public void SetDataBinding( object dataSource, string dataMember )  
    {
      // Only one bound operation may run at a time; the marker set below is reset to None in the
      // finally block even when binding fails or returns early.
      if( m_dataBoundModificationOrigin != DataBoundModificationOrigin.None )
        throw new InvalidOperationException( "An attempt was made to bind the grid to a data source while in an invalid state." );

      // We are now in DataSourceBinding
      m_dataBoundModificationOrigin = DataBoundModificationOrigin.DataSourceBinding;

      try
      {
        if( dataSource != null )
        {
          // The interface is found by name through reflection, and its IsInitialized property and
          // Initialized event are reached through the returned type.
          Type iface = dataSource.GetType().GetInterface( "ISupportInitializeNotification" );

          if( iface != null )
          {

            System.Reflection.PropertyInfo isInitializedProp = iface.GetProperty( "IsInitialized" );
            System.Reflection.EventInfo initializeEvent = iface.GetEvent( "Initialized" );

            // The source is not ready yet. Existing rows are cleared, the Initialized event is
            // hooked, and only the source and member are stored. When Initialized fires, the
            // handler calls SetDataBinding again with the stored values and takes the ready path.
            if( ! ( bool )isInitializedProp.GetValue( dataSource, null ) )
            {
              //object not yet initialized. Wait for it to initialize itself.
              this.UnbindFromDataSource( true );
              initializeEvent.AddEventHandler( dataSource, new EventHandler( this.ISupportInitializeNotificationInitialized ) );
              this.SetDataBindingWithoutRaisingEvent( dataSource, dataMember );

              return;
            }
            else
            {
              // The source is already initialized, so any handler left from an earlier deferred
              // wait is detached before binding.
              initializeEvent.RemoveEventHandler( dataSource, new EventHandler( this.ISupportInitializeNotificationInitialized ) );
            }
          }
        }

        // since SetDataBinding is only called at run-time (through the DataSourcevProperty setter or the dataSource manual setter),
        //  we can safely assume that passing true for the createDataRow argument (which is the same as passing
        //  true for the forceDataRowsCreation, which is what must be done on normal run, won't cause problems for the foreign key initialization
        //  done at design-time (only).
        this.ForceDataBinding( dataSource, dataMember, false, true );
      }
      finally
      {
        m_dataBoundModificationOrigin = DataBoundModificationOrigin.None;
      }
    }

    /// <summary>
    /// Returns whether the binding was replaced. onlyWhenNotSameList lets BindToDataSource keep the
    /// current binding when the resolved list and CurrencyManager are unchanged. createDataRows
    /// decides whether rows are built after a data change. The bound source and member are stored
    /// as the new state in every path that does not throw.
    /// </summary>
    public bool ForceDataBinding( object dataSource, string dataMember, bool onlyWhenNotSameList, bool createDataRows )
    {
      // Blocks reentry. The event handlers also test this flag, so list and currency events raised
      // during binding are ignored.
      if( m_inForceDataBinding )
        throw new InvalidOperationException( "An attempt was made to bind the grid to a data source while already trying to bind it." );

      m_inForceDataBinding = true;

      bool bindingChanged = false;
      bool dataChanged = false;

      try
      {
        // Verify valid data source, result will be false only if the grid is associated with a detail grid or property entry. 
        GridControl control = m_parentGrid.GridControl;
        BindingContext context = null;

        if( control != null )
        {
          // The BindingContext read is wrapped in BeginBindingContextRead and
          // EndBindingContextRead, matching the InReadingBindingContext test that makes the event
          // handlers return early.
          control.BeginBindingContextRead();

          context = control.BindingContext;

          control.EndBindingContextRead();
        }

        // True means the values are only stored without binding. A MasterGrid with a null source
        // stays in this mode. A detail grid with a null source binds only when it has a non-empty
        // member and a parent row, because BindToDataSource then takes the source from the parent
        // cell. Any non-null source always goes on to binding.
        bool destination = true;

        if( dataSource == null )
        {
          if( !( m_parentGrid is MasterGrid ) )
            destination = ( ( dataMember == null ) || ( dataMember == string.Empty ) || ( m_parentGrid.ParentDataRow == null ) );
        }
        else
        {
          // Sources that are neither IList nor IListSource are tested by asking a BindingContext
          // for a CurrencyManager; a fresh context is used when the grid has no control. A failed
          // lookup or a non-CurrencyManager result is reported as an ArgumentException that wraps
          // the cause.
          if( !( dataSource is IList ) && !( dataSource is IListSource ) )
          {
            CurrencyManager temp = null;
            Exception innerException = null;

            try
            {
              temp = ( context == null ? new BindingContext() : context )[ dataSource, dataMember ] as CurrencyManager;
            }
            catch( Exception e )
            {
              innerException = e;
            }

            if( temp == null )
            {
              throw new ArgumentException( "The data source must implement the IList, IListSource or ICurrencyManagerProvider interface.",
                "dataSource", innerException );
            }
          }

          destination = false;
        }

        //Is the new data source and data member setting different than the one currently used?
        bindingChanged = ( ( m_dataSource != dataSource ) || ( m_dataMember != dataMember ) );

        if( destination )
        {
          if( bindingChanged )
          {
            // Clears rows and unbinds, so m_bound is false. DataStructureChanged is still raised
            // below, but no rows are created.
            this.UnbindFromDataSource( true );

            m_dataSource = dataSource;
            m_dataMember = dataMember;
            dataChanged = true;
          }
        }
        else
        {
          if( context != null )
          {
            // BindToDataSource returns its own changed flag, which replaces the comparison above.
            bindingChanged = this.BindToDataSource( dataSource, dataMember, onlyWhenNotSameList, out dataChanged );
          }
          else if( bindingChanged )
          {
            this.UnbindFromDataSource( true );
            dataChanged = true;
          }

          m_dataSource = dataSource;
          m_dataMember = dataMember;
        }
      }
      finally
      {
        m_inForceDataBinding = false;
      }

      // Runs after m_inForceDataBinding is cleared, so code reached from DataStructureChanged or
      // CreateDataRows is not blocked by the reentry guard and list events are handled again.
      if( dataChanged )
      {
        // Notify the grid that the datasource or the datamember has changed
        m_parentGrid.DataManager_DataStructureChanged();

        // Rows are built only when the grid is bound, not in batch initialization, and the caller
        // asked for them.
        if( ( !m_parentGrid.InBatchInitialization ) && ( m_bound ) && createDataRows )
        {
          this.CreateDataRows();
        }
      }

      return bindingChanged;
    }

    
    /// <summary>
    /// Stores the values without unbinding, binding or raising any event; SetDataBinding uses it to
    /// remember a source that is still initializing.
    /// </summary>
    public void SetDataBindingWithoutRaisingEvent( object dataSource, string dataMember )
    {
      m_dataSource = dataSource;
      m_dataMember = dataMember;
    }

    /// <summary>
    /// Re-resolves the stored source, for example after the BindingContext changes. It rebinds only
    /// when the resolved list or manager differs, and it does not build rows. Returns false while
    /// the source is still initializing and true when no source is stored.
    /// </summary>
    public bool ChangingBindingContext()
    {
      if( m_dataBoundModificationOrigin != DataBoundModificationOrigin.None )
        throw new InvalidOperationException( "An attempt was made to bind the grid to a data source while in an invalid state." );

      // We are now in DataSourceBinding
      m_dataBoundModificationOrigin = DataBoundModificationOrigin.DataSourceBinding;

      try
      {
        if( m_dataSource != null )
        {
          Type iface = m_dataSource.GetType().GetInterface( "ISupportInitializeNotification" );

          if( ( iface != null ) && ( !( bool )iface.GetProperty( "IsInitialized" ).GetValue( m_dataSource, null ) ) )
          {
            return false;
          }

          return ForceDataBinding( m_dataSource, m_dataMember, true, false );
        }
        else
        {
          return true;
        }
      }
      finally
      {
        m_dataBoundModificationOrigin = DataBoundModificationOrigin.None;
      }
    }

    /// <summary>
    /// Does nothing when unbound. Repeated calls after a successful build also do nothing, because
    /// CreateDataRows returns early once its done flag is set.
    /// </summary>
    public void ReadDataRows()  // DataSourceChanged
    {
      if( m_dataBoundModificationOrigin != DataBoundModificationOrigin.None )
        throw new InvalidOperationException( "An attempt was made to read the data from the data source while in an invalid state." );

      if( !m_bound )
        return;

      // We are now in DataSourceBinding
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
    /// The cache is null after unbinding and after any BindToDataSource path that skipped field
    /// comparison, so the first call after those recomputes the fields from the current list.
    /// </summary>
    public FieldDescriptor[] GetFields()
    {
      if( m_fieldDescriptors == null )
      {
        m_fieldDescriptors = GetFields( m_dataSourceArrayType, m_dataProperties, m_bound, m_dataList );
      }

      return m_fieldDescriptors;
    }

    /// <summary>
    /// Keeps existing rows in line with the column set. Before the row list exists there are no
    /// rows to update.
    /// </summary>
    public void AddColumn( Column column )
    {
      if( m_unsortedDataRows == null )
        return;

      foreach( DataRow row in m_unsortedDataRows )
      {
        row.AddCell( column );
      }
    }

    public void RemoveColumn( Column column )
    {
      if( m_unsortedDataRows == null )
        return;

      foreach( DataRow row in m_unsortedDataRows )
      {
        row.RemoveCell( column );
      }
    }

    /// <summary>
    /// Passing a row ends the edit of the previous pending row. Passing null only clears the field,
    /// which CreateDataRows and AddRowFromSourceNewIndex do right after each insert.
    /// </summary>
    public void SetNewDataRow( DataRow dataRow )
    {
      if( ( dataRow != null ) && ( m_newDataRow != null ) )
      {
        m_newDataRow.EndEdit();
      }

      m_newDataRow = dataRow;
    }

    /// <summary>
    /// Indexes are matched by value in the ItemDeleted branch, which removes one matching entry per
    /// deletion notification; a duplicate index therefore suppresses one deletion per entry.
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
    /// The ItemAdded branch removes the last entry whatever its key, so the entries act as a count
    /// of pending suppressions.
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
    /// A row in this list gets no Modified notification from InvokeOnDataRowsChanged, and the
    /// ItemChanged branch does not re-read its cells. Each suspend adds one entry and each resume
    /// removes one.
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
    /// A nesting counter: the CurrentDataRowChanged event stays silent until every prevent call has
    /// a matching resume.
    /// </summary>
    public void PreventCurrentDataRowChangedEvent()
    {
      m_preventCurrentDataRowChanged++;
    }

    public void ResumeCurrentDataRowChangedEvent()
    {
      // Extra resume calls cannot push the counter below zero.
      if( m_preventCurrentDataRowChanged > 0 )
        m_preventCurrentDataRowChanged--;
    }

    /// <summary>
    /// Detaches every handler and drops the resolved list, manager and properties. m_dataSource,
    /// m_dataMember and the rows stay as they are, so a later call can rebind the stored values.
    /// </summary>
    public void UnbindFromDataSourceWithoutRaisingEvent()
    {
      m_bound = false;
      m_fieldDescriptors = null;

      if( m_dataSource != null )
      {
        Type iface = m_dataSource.GetType().GetInterface( "ISupportInitializeNotification" );

        if( iface != null )
        {
          System.Reflection.EventInfo initializeEvent = iface.GetEvent( "Initialized" );
          // Cancels any pending wait for a source that was still initializing.
          initializeEvent.RemoveEventHandler( m_dataSource, new System.EventHandler( this.ISupportInitializeNotificationInitialized ) );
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
      m_dataSourceArrayType = ArrayType.NotAnArray;
    }

    /// <summary>
    /// Forwards a change to the grid. Modified notifications for suspended rows are dropped, while
    /// other change types always pass. The row is suspended while the grid handles the change, so a
    /// Modified notification for the same row raised from inside that handling is dropped.
    /// </summary>
    public void InvokeOnDataRowsChanged( DataRowsChangedEventArgs e )
    {
      bool supported = true;

      if( e.DataRowsChangedType == DataRowsChangedType.Modified )
        supported = !m_preventDataRowModifiedEvent.Contains( e.NewDataRow );

      if( supported )
      {
        // Prevent the event from reentering for this row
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
    /// Reads one cell value. A -1 row or column index gives null. For bound columns the access path
    /// depends on the array type. For example, a jagged item {10, 20, 30} with column index 1 gives
    /// 20, and a SystemTypeArray item returns itself whatever the column index. Unbound columns
    /// read the row's UserData, and a column index past its end gives null.
    /// </summary>
    public object GetDataCellValue( DataRow dataRow, int dataRowIndex, int columnDataIndex, bool boundColumn ) //DataRowDataChanged
    {
      if( ( columnDataIndex == -1 ) || ( dataRowIndex == -1 ) )
        return null;

      if( boundColumn )
      {
        switch( m_dataSourceArrayType )
        {
          case ArrayType.JaggedArray:
            return ( ( Array )m_dataList[ dataRowIndex ] ).GetValue( columnDataIndex );

          case ArrayType.SystemTypeArray:
            return m_dataList[ dataRowIndex ];

          case ArrayType.NotAnArray:
            // Will throw if columnDataIndex is not correct
            return m_dataProperties[ columnDataIndex ].GetValue( m_dataList[ dataRowIndex ] );

          default:
            throw new GridInternalException( "Unhandled datatype." );
        }
      }
      else
      {
        // With no row supplied, the row is looked up by index in the unsorted list.
        if( dataRow == null )
        {
          if( m_unsortedDataRows == null )
            return null;

          dataRow = m_unsortedDataRows[ dataRowIndex ];
        }

        ArrayList userData = dataRow.UserData;
        if( ( userData != null ) && ( columnDataIndex < userData.Count ) )
          return userData[ columnDataIndex ];

        return null;
      }
    }

    public event EventHandler CurrentDataRowChanged;
    protected virtual void OnCurrentDataRowChanged( EventArgs e )
    {
      if( this.CurrentDataRowChanged != null )
        this.CurrentDataRowChanged( this, e );
    }

    /// <summary>
    /// Member value used once a detail grid's source has been replaced by a parent cell's value, so
    /// that the member is resolved against that value itself.
    /// </summary>
    public const string DefaultDataMemberValue = "";

    /// <summary>
    /// With clearDataRows, also empties the rows and resets the done flag under a paint suspension
    /// that is lifted even on failure. Without it, only the binding is detached and the existing
    /// rows stay, which BindToDataSource relies on when the fields are unchanged.
    /// </summary>
    private void UnbindFromDataSource( bool clearDataRows )  // BindingContextChanged
    {
      if( clearDataRows )
      {
        // Cache a reference to the Grid since while it is needed, it may 
        // be null after UnbindFromDataSourceWithoutRaisingEvent gets called.
        GridControl localGridControl = m_parentGrid.GridControl;


        if( localGridControl != null )
        {
          localGridControl.PaintManager.SuspendLayout();
        }

        try
        {
          this.UnbindFromDataSourceWithoutRaisingEvent();

          if( ( m_unsortedDataRows != null ) && ( m_unsortedDataRows.Count != 0 ) )
          {
            m_unsortedDataRows.InternalClear();
          }

          m_createDataRowsDone = false;
        }
        finally
        {
          if( localGridControl != null )
          {
            localGridControl.PaintManager.ResumeLayout();
          }
        }
      }
      else
      {
        this.UnbindFromDataSourceWithoutRaisingEvent();
      }
    }

    /// <summary>
    /// Resolves the source and member to a CurrencyManager and installs the new list state. For
    /// non-master grids it may first replace the source with a parent row's cell value. For
    /// example, parent member "Orders" and detail member "Orders.Items" read the parent cell
    /// "Items". Sets dataChanged only when rows must be rebuilt. Returns false when nothing was
    /// rebound.
    /// </summary>
    private bool BindToDataSource( object dataSource, string dataMember, bool onlyWhenNotSameList, out bool dataChanged )
    {
      dataChanged = false;

      // Template grids always rebind, even when the member did not change; they also skip
      // CurrencyManager handlers when events are subscribed.
      bool checkIsMasterDetailRowTemplate = false;

      // Cache a reference to the Grid since while it is needed, 
      // it may be null after UnbindFromDataSourceWithoutRaisingEvent gets called.        
      GridControl localGridControl = m_parentGrid.GridControl;

      if( localGridControl == null )
        throw new GridInternalException( "It is not possible to bind to data if we are not associated with a grid control." );

      if( !( m_parentGrid is MasterGrid ) )
      {
        IStructuredList parentList = m_parentGrid.ContainingList;
        if( ( parentList != null ) && ( parentList.ListType == StructuredListType.MasterDetailRowTemplates ) )
        {
          checkIsMasterDetailRowTemplate = true;
        }

        if( ( dataSource == null ) )
        {
          // Nothing to do when the member is unchanged and the caller allowed keeping the same
          // binding.
          if( dataMember == m_dataMember && onlyWhenNotSameList )
            return false;

          DataRow localParentDataRow = m_parentGrid.ParentDataRow;
          if( localParentDataRow != null )
          {
            // Avoid another recursive call to DetailGrid.set_DataMember() here.
            Cell cell = localParentDataRow.Cells[ dataMember ];
            if( cell == null )
              throw new GridException( "The Column " + dataMember + " does not exist in the parent grid." );
            // The cell value becomes the source, and the member is reset because it has already
            // been used as the column name.
            dataSource = cell.Value;
            dataMember = DataManager.DefaultDataMemberValue;
          }
        }

        if( dataSource == m_parentGrid.DataSource )
        {
          if( dataMember == m_dataMember && onlyWhenNotSameList && (!checkIsMasterDetailRowTemplate))
            return false;

          if( ( dataMember != null ) && ( dataMember != string.Empty ) )
          {
            DataRow localParentDataRow = m_parentGrid.ParentDataRow;
            if( localParentDataRow != null )
            {
              DetailGrid localParentGrid = m_parentGrid.ParentGrid;
              string localParentDataMember = ( localParentGrid == null ? null : localParentGrid.DataMember );

              // Try to intercept nested values
              string columnName = string.Empty;
              bool useParentDataRow = false;

              // A parent grid with no member takes the whole detail member as its column name;
              // otherwise only a member prefixed with the parent member and a dot is resolved,
              // after the prefix is stripped.
              if( ( localParentDataMember == null ) || ( localParentDataMember == string.Empty ) )
              {
                useParentDataRow = true;
                columnName = dataMember;
              }
              else if( dataMember.StartsWith( localParentDataMember + "." ) )
              {
                useParentDataRow = true;
                columnName = dataMember.Substring( localParentDataMember.Length + 1 );
              }

              if( useParentDataRow )
              {         
                Cell cell = localParentDataRow.Cells[ columnName ];
                if( cell == null )
                  throw new GridException( "The Column " + columnName + " does not exist in the parent grid." );

                dataSource = cell.Value;
                dataMember = DataManager.DefaultDataMemberValue;
              }
            }
          }
        }
      }

      localGridControl.BeginBindingContextRead();
      CurrencyManager currentManager = localGridControl.BindingContext[ dataSource, dataMember ] as CurrencyManager;
      localGridControl.EndBindingContextRead();


      // A BindingContext lookup can return a manager that is not a CurrencyManager, and the grid
      // cannot bind to that.
      if( currentManager == null )
        throw new GridInternalException( "Impossible to bind the grid to the specified data source and member." );

      IList newDataList = currentManager.List;

      bool bindingChanged = false;

      // Rebinding happens when the caller forces it or when either the list or the manager is a
      // different object.
      if( !onlyWhenNotSameList || ( newDataList != m_dataList ) || ( currentManager != m_currencyManager ) )
      {
        PropertyDescriptorCollection currentPropertyList = currentManager.GetItemProperties();
        IBindingList currentBindingList = ( newDataList as IBindingList );
        // Type.GetElementType gives null unless the list is an array. For example, an int[] maps
        // to SystemTypeArray, an int[][] to JaggedArray, and a customer[] or a List of items to
        // NotAnArray.
        Type currentType = newDataList.GetType().GetElementType();

        ArrayType currentArrayType;
        if( currentType != null )
        {
          if( currentType.IsArray )
          {
            currentArrayType = ArrayType.JaggedArray;
          }
          else
          {
            bool isValueType = currentType.IsValueType;
            if( ( isValueType && currentType.IsPrimitive )
              || ( isValueType && ( ( currentType == SystemTypes.DecimalType )
              || ( currentType == SystemTypes.DateTimeType )
              || ( currentType == SystemTypes.TimeSpanType )
              || ( currentType == SystemTypes.GuidType ) ) )
              || ( currentType == SystemTypes.StringType ) )
            {
              currentArrayType = ArrayType.SystemTypeArray;
            }
            else
            {
              currentArrayType = ArrayType.NotAnArray;
            }
          }
        }
        else
        {
          currentArrayType = ArrayType.NotAnArray;
        }

        // Determine if the data fields changed
        dataChanged = true;

        // If onlyWhenNotSameList if false, the data cannot be considered unchanged.
        FieldDescriptor[] currentFieldDescriptors = null;
        if( onlyWhenNotSameList && CompareList( newDataList, m_dataList ) )
        {
          // The data cannot be considered unchanged if onlyWhenNotSameList is false.
          currentFieldDescriptors = this.GetFields( currentArrayType, currentPropertyList, true, newDataList );

          if( m_fieldDescriptors == null )
          {
            // With no cached fields, the data counts as changed only when the new list exposes at
            // least one field; different field counts leave it true.
            dataChanged = ( currentFieldDescriptors.Length != 0 );
          }
          else if( currentFieldDescriptors.Length == m_fieldDescriptors.Length )
          {
            dataChanged = false;
            for( int i = 0; i < currentFieldDescriptors.Length; i++ )
            {
              if( !m_fieldDescriptors[ i ].Equals( currentFieldDescriptors[ i ] ) )
              {
                dataChanged = true;
                break;
              }
            }
          }
        }

        if( dataChanged )
        {
          // If dataChanged is true,
          // prevent the grid from painting itself
          localGridControl.PaintManager.SuspendLayout();
        }

        try
        {
          // Clears rows only when the data changed; otherwise existing rows stay and read from the
          // new list by index.
          this.UnbindFromDataSource( dataChanged );

          m_currencyManager = currentManager;
          m_bindingList = currentBindingList;
          m_dataList = newDataList;
          m_dataProperties = currentPropertyList;
          // Null here when no comparison was made, so GetFields recomputes lazily.
          m_fieldDescriptors = currentFieldDescriptors;
          m_dataSourceArrayType = currentArrayType;

          this.SubscribeToBindingEvents( checkIsMasterDetailRowTemplate );

          bindingChanged = true;
          // Marked bound only after the new state is in place and the events are hooked.
          m_bound = true;
        }
        finally
        {
          if( dataChanged )
          {
            // Allow the grid to repaint itself since we prevented it to do so
            localGridControl.PaintManager.ResumeLayout();
          }
        }
      }

      return bindingChanged;
    }

    /// <summary>
    /// Template grids never hook CurrencyManager events. Position tracking is optional, ItemChanged
    /// is hooked for every non-template grid, and ListChanged is hooked only when the list raises
    /// notifications.
    /// </summary>
    private void SubscribeToBindingEvents( bool isDetailGridTemplate )
    {
      if( !isDetailGridTemplate && m_currencyManager != null )
      {
        if( m_followCurrencyManagerPosition )
        {
          m_currencyManager.CurrentChanged += new EventHandler( CurrencyManager_CurrentChanged );
          m_currencyManager.PositionChanged += new EventHandler( CurrencyManager_PositionChanged );
        }

        m_currencyManager.ItemChanged += new ItemChangedEventHandler( CurrencyManager_ItemChanged );
      }

      if( ( m_bindingList != null ) && ( m_bindingList.SupportsChangeNotification ) )
      {
        m_bindingList.ListChanged += new ListChangedEventHandler( BindingList_ListChanged );
      }
    }

    private void CreateDataRows()
    {
      CreateDataRows( false );
    }

    /// <summary>
    /// Rebuilds the row list from scratch, one row per list item, bound to the item's index. It
    /// returns early when rows are done, in batch initialization, or deferred by the grid unless
    /// forced. The Reset notification is raised even when the build fails.
    /// </summary>
    internal void CreateDataRows( bool forceDataRowsCreation )
    {
      // Calling while unbound, or while a build is already running, is an error rather than a
      // no-op.
      if( !m_bound )
        throw new InvalidOperationException( "An attempt was made to read data from the data source while not bound to a data source." );

      if( m_inCreateDataRow )
        throw new InvalidOperationException( "An attempt was made to read the data from the data source while already reading it." );

      // The rows are already created
      if( m_createDataRowsDone )
        return;

      if( m_parentGrid.InBatchInitialization )
        return;

      if( !forceDataRowsCreation && m_parentGrid.ShouldDelayBoundDataRowCreation )
        return;

      IStructuredList containingList = m_parentGrid.ContainingList;

      // Will be created later when calling
      // CreateTemplateRows() of the template
      if( ( containingList != null )
        && ( containingList.ListType == StructuredListType.MasterDetailRowTemplates ) )
      {
        // Master-detail row template grids only mark the work as done; their rows come from the
        // template path.
        m_createDataRowsDone = true;
        return;
      }

      this.DataRows.InternalClear();

      m_inCreateDataRow = true;

      // With no UI virtualization on the root grid, every cell is promoted to a strong reference
      // so that it is kept for the whole session.
      bool fullBuffering =
        ( m_parentGrid.GetRootGrid().UIVirtualizationMode == UIVirtualizationMode.None );

      try
      {
        DataRow rowTemplate = m_parentGrid.DataRowTemplate;
        ColumnList columns = m_parentGrid.Columns;

        // The count is read once, so the loop covers the items present when the build starts.
        for( int count = m_dataList.Count, i = 0; i < count; i++ )
        {
          DataRow newRow = ( DataRow )rowTemplate.CreateInstance();

          newRow.InitializeBinding( i, columns );

          // We cannot addref on the current binding
          // since the datarow ctor is virtual
          this.SetNewDataRow( newRow );

          try
          {
            // Rows are inserted at their item index, so the unsorted list keeps the data source
            // order.
            m_unsortedDataRows.InternalInsert( i, newRow );
          }
          finally
          {
            this.SetNewDataRow( null );
          }

          // By default, the cell raise their ValueChanged event at the initialization since they contain their 
          // own binding but in this case we are going to read them from the m_dataList using GetDataCellValue().
          CellList cells = newRow.Cells;

          // Each raw cell reference is read once here, promoted to a strong reference when fully
          // buffered, and initialized when present.
          for( int j = cells.Count, k = 0; k < j; k++ )
          {
            // We use a the cell ref in the list since the Cell.get_GridCell will create one if 
            // not allready there.
            Cell currentCell = cells.GetRawItem( k ) as Cell;
            if( fullBuffering )
              cells.PromoteToStrongRef( k );

            if( currentCell != null )
            {
              // Don't call OnCellValueChanged yet since ReadOnly property isn't set yet at this stage
              // and OnCellValueChanged would ended-up calling DataRow.OnDataRowModified with
              // the wrong value for the ReadOnly property. The OnCellValueChanged is called
              // in the Cell_ValueChanged handler which will be called after i*OnValueChanged.
              currentCell.InvokeOnValueChanged( false );
            }
          }

          // Ensure the cell have been initialized
          newRow.InvokeOnCellValueChanged( false, null );
        }

        // Mark the data as read
        m_createDataRowsDone = true;
      }
      catch
      {
        // A partial row list is discarded before the exception is rethrown.
        m_unsortedDataRows.InternalClear();
        throw;
      }
      finally
      {
        m_inCreateDataRow = false;

        InvokeOnDataRowsChanged( new DataRowsChangedEventArgs( DataRowsChangedType.Reset, null, null ) );
      }
     }

    #region [Private Events Handlers]

    /// <summary>
    /// Re-runs the deferred binding with the stored values. The source now reports that it is
    /// initialized, so SetDataBinding removes this handler and binds.
    /// </summary>
    private void ISupportInitializeNotificationInitialized( object sender, EventArgs e )
    {
      this.SetDataBinding( m_dataSource, m_dataMember );
    }

    /// <summary>
    /// Both the old and the new current row are invalidated, so the binding cells of each repaint.
    /// </summary>
    private void CurrencyManager_CurrentChanged( object sender, EventArgs e )
    {
      // Invalidate Current row to deactivate the binding cells
      if( m_currentDataRow != null )
        m_currentDataRow.Invalidate();

      this.SetNewPosition();

      // Invalidate new row to activate the binding cells
      if( m_currentDataRow != null )
        m_currentDataRow.Invalidate();
    }

    /// <summary>
    /// Ignored while binding or reading the BindingContext. An index of -1, or one more than a
    /// position past the end, triggers a full rebind. For example, with 5 rows an index of 5 is
    /// ignored and an index of 6 rebinds. For an index in range, a Modified change is raised only
    /// when the list sends no ListChanged events that would report it.
    /// </summary>
    private void CurrencyManager_ItemChanged( object sender, ItemChangedEventArgs e )
    {
      if( m_inForceDataBinding )
        return;

      GridControl control = m_parentGrid.GridControl;

      if( ( control != null ) && ( control.InReadingBindingContext ) )
        return;

      int index = e.Index;
      int count = m_unsortedDataRows == null ? 0 : m_unsortedDataRows.Count;

      bool bindingListSupportsChangeNotification;

      // we check for null instead of calling AllowNew (which checks for null) because we want to know
      // if the underlying list supports change notification, and only when the binding is created
      // do we have a definitive answer.
      if( ( m_bindingList == null ) || ( m_bindingList.SupportsChangeNotification ) )
        bindingListSupportsChangeNotification = true;
      else
        bindingListSupportsChangeNotification = false;


      if( ( index < 0 ) || ( index >= count ) )
      {
        if( ( index == -1 ) || ( index > count ) )
        {
          this.ForceDataBinding( m_dataSource, m_dataMember, bindingListSupportsChangeNotification, true );
        }
      }
      else
      {
        if( !bindingListSupportsChangeNotification && m_createDataRowsDone )
        {
          DataRow row = m_unsortedDataRows[ index ];

          this.InvokeOnDataRowsChanged( new DataRowsChangedEventArgs( DataRowsChangedType.Modified, row, row ) );
        }
      }
    }

    private void CurrencyManager_PositionChanged( object sender, EventArgs e )
    {
      // Invalidate Current row to deactivate the binding cells
      if( m_currentDataRow != null )
        m_currentDataRow.Invalidate();

      this.SetNewPosition();

      // Invalidate new row to activate the binding cells
      if( m_currentDataRow != null )
        m_currentDataRow.Invalidate();
    }

    /// <summary>
    /// Updates rows in place for each list change and falls back to a full rebuild when the counts
    /// do not match. The origin is set to DataSourceBinding only when it was None, and restored in
    /// the finally block, so a change the grid itself started keeps its own origin.
    /// </summary>
    private void BindingList_ListChanged( object sender, ListChangedEventArgs e )
    {
      if( m_inForceDataBinding )
        return;

      GridControl control = m_parentGrid.GridControl;

      if( ( control != null ) && ( control.InReadingBindingContext ) )
        return;

      bool wasOrigineUndefined = ( m_dataBoundModificationOrigin == DataBoundModificationOrigin.None );
      if( wasOrigineUndefined )
        m_dataBoundModificationOrigin = DataBoundModificationOrigin.DataSourceBinding;

      try
      {
        switch( e.ListChangedType )
        {
          case ListChangedType.PropertyDescriptorAdded:
          case ListChangedType.PropertyDescriptorChanged:
          case ListChangedType.PropertyDescriptorDeleted:
            {
              // Schema changes always rebind without the unchanged-list shortcut, because the
              // field descriptors may differ.
              this.ForceDataBinding( m_dataSource, m_dataMember, false, true );
              return;
            }
        }

        // Template grids react only to the schema changes above; row-level changes are handled by
        // the grids that hold the rows.
        IStructuredList containingList = m_parentGrid.ContainingList;
        if( ( containingList == null )
          || ( containingList.ListType != StructuredListType.MasterDetailRowTemplates ) )
        {
          switch( e.ListChangedType )
          {
            case ListChangedType.Reset:
              {
                this.m_createDataRowsDone = false;
                this.CreateDataRows();
                return;
              }

            case ListChangedType.ItemAdded:
              {
                try
                {
                  // A pending AddNew suppression makes this notification consume one ignore entry
                  // instead of inserting a row.
                  int ignoreCount = m_ignoreItemAddedEvent.Count;

                  if( m_createDataRowsDone && ( ignoreCount == 0 ) )
                  {
                    int dataListNewIndex = e.NewIndex;
                    // Items in the source minus rows in the grid. For example, 6 items and 5 rows
                    // give 1, so a single row is inserted at NewIndex. A gap of 0 means the row
                    // already exists. Any other gap rebuilds all rows.
                    int lastIndexCountdwn = m_dataList.Count - ( m_unsortedDataRows == null ? 0 : m_unsortedDataRows.Count );

                    if( lastIndexCountdwn == 0 )
                    {
                      // With no pending insertion, only the layout is refreshed. Otherwise the
                      // earlier inserted row is committed and its tracking cleared, even when
                      // EndEdit throws.
                      if( m_lastInsertedItemIndex == -1 )
                      {
                        m_parentGrid.UpdateRectangles();
                      }
                      else
                      {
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
                    else if( ( lastIndexCountdwn == 1 ) && ( m_unsortedDataRows != null ) )
                    {
                      // Only update the effected dataRow
                      m_lastInsertedItemIndex = dataListNewIndex;
                      AddRowFromSourceNewIndex( dataListNewIndex );
                      m_lastInsertedDataRow = m_unsortedDataRows[ dataListNewIndex ];

                      foreach( Cell cell in
                        m_lastInsertedDataRow.Cells )
                      {
                        cell.InvokeOnValueChanged( false );
                      }

                      m_lastInsertedDataRow.InvokeOnCellValueChanged( false, null );
                    }
                    else
                    {
                      this.m_createDataRowsDone = false;
                      this.CreateDataRows();
                    }

                    // The current row follows the CurrencyManager after any of the paths above.
                    this.SetNewPosition();
                  }
                  else if( ignoreCount != 0 )
                  {
                    m_ignoreItemAddedEvent.RemoveAt( ignoreCount - 1 );
                  }
                }
                catch
                {
                  // After any failure the row list is emptied and marked not built, so the next
                  // CreateDataRows rebuilds it from the source.
                  if( m_unsortedDataRows != null )
                    m_unsortedDataRows.InternalClear();

                  m_createDataRowsDone = false;

                  throw;
                }

                return;
              }

            case ListChangedType.ItemChanged:
              {
                int newIndex = e.NewIndex;

                // Indexes past the row list are ignored. Cells are re-read only after a full build
                // and when the row is not suspended, but the row is invalidated in every case.
                if( ( m_unsortedDataRows != null ) && ( newIndex < m_unsortedDataRows.Count ) )
                {
                  DataRow dataRow = m_unsortedDataRows[ newIndex ];

                  if( m_createDataRowsDone )
                  {
                    // Was this item changed node while adding a new row? If
                    // yes, the cell values will be read later
                    if( !m_preventDataRowModifiedEvent.Contains( dataRow ) )
                    {
                      dataRow.InvokeOnCellValueChanged( true, null );
                    }
                  }

                  // see the constructor of the CalculatedCell; we want an async update here
                  dataRow.SmartInvalidate( false, true );
                }



                return;
              }

            case ListChangedType.ItemDeleted:
              {
                try
                {
                  if( m_createDataRowsDone )
                  {
                    // Was this ignoreItemRemovedEvent?
                    int ignoreIndex = m_ignoreItemRemovedEvent.IndexOf( e.NewIndex );
                    if( ignoreIndex != -1 )
                    {
                      m_ignoreItemRemovedEvent.RemoveAt( ignoreIndex );
                    }
                    else if( m_unsortedDataRows != null )
                    {
                      DataRow row = m_unsortedDataRows[ e.NewIndex ];
                      m_unsortedDataRows.InternalRemoveAt( e.NewIndex );
                      this.SetNewPosition();

                      InvokeOnDataRowsChanged( new DataRowsChangedEventArgs( DataRowsChangedType.Removed, row, null ) );
                    }
                  }
                }
                catch
                {
                  if( m_unsortedDataRows != null )
                    m_unsortedDataRows.InternalClear();

                  m_createDataRowsDone = false;

                  throw;
                }

                return;
              }

            // Maps the move to the row list. A negative old index acts as an insert and a negative
            // new index as a removal, each applied only when the gap is exactly 1 or -1. A plain
            // move with no gap reorders rows. Anything else rebuilds. For example, 4 items and 5
            // rows with a removal from index 2 remove row 2.
            case ListChangedType.ItemMoved:
              {
                try
                {
                  if( m_createDataRowsDone )
                  {
                    int oldIndex = e.OldIndex;
                    int newIndex = e.NewIndex;
                    int sourceCount = m_dataList.Count;
                    int destinationCount = m_unsortedDataRows.Count;
                    int lastIndexCountdwn = sourceCount - destinationCount;

                    if( oldIndex < 0 ) //Do not exist
                    {
                      if( lastIndexCountdwn == 0 )
                      {
                        // Nothing to do.
                      }
                      else if( ( lastIndexCountdwn == 1 ) && ( newIndex >= 0 ) && ( newIndex <= sourceCount ) )
                      {
                        AddRowFromSourceNewIndex( newIndex );
                      }
                      else
                      {
                        // Notify a reset
                        this.m_createDataRowsDone = false;
                        this.CreateDataRows();
                      }
                    }
                    else if( newIndex < 0 ) //Removed
                    {
                      if( lastIndexCountdwn == 0 )
                      {
                        // Nothing to do
                      }
                      else if( ( lastIndexCountdwn == -1 ) && ( oldIndex >= 0 ) && ( oldIndex <= sourceCount ) )
                      {
                        m_unsortedDataRows.InternalRemoveAt( oldIndex );
                      }
                      else
                      {
                        // Notify a reset
                        this.m_createDataRowsDone = false;
                        this.CreateDataRows();
                      }
                    }
                    else if( lastIndexCountdwn == 0 )
                    {
                      // The item has only been moved
                      if( newIndex < destinationCount && oldIndex < destinationCount )
                      {
                        m_unsortedDataRows.Move( oldIndex, newIndex );

                        DataRow movedDataRow = m_unsortedDataRows[ newIndex ];

                        // Update the data row and its cells
                        movedDataRow.SmartInvalidate( false, true );
                        movedDataRow.InvokeOnCellValueChanged( true, null );
                      }
                      else
                      {
                        // One of the index is out-of-range
                        m_parentGrid.UpdateRectangles();
                      }
                    }
                    else
                    {
                      // Notify a reset
                      this.m_createDataRowsDone = false;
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

                return;
              }
          }
        }
      }
      finally
      {
        if( wasOrigineUndefined )
          m_dataBoundModificationOrigin = DataBoundModificationOrigin.None;
      }
    }

    /// <summary>
    /// Inserts one row bound to the given source index, using the same pending-row marker as
    /// CreateDataRows, and raises Inserted. On failure, every row is discarded and marked not built
    /// before the exception is rethrown.
    /// </summary>
    private void AddRowFromSourceNewIndex( int index )
    {
      try
      {
        DataRow newRow = ( DataRow )m_parentGrid.DataRowTemplate.CreateInstance();

        // Initialize the new row
        newRow.InitializeBinding( index, m_parentGrid.Columns );

        // We cannot addref on the current binding
        // since the datarow ctor is virtual
        this.SetNewDataRow( newRow );

        try
        {
          this.DataRows.InternalInsert( index, newRow );
        }
        finally
        {
          this.SetNewDataRow( null );
        }

        InvokeOnDataRowsChanged( new DataRowsChangedEventArgs( DataRowsChangedType.Inserted, null, newRow ) );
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
    /// Picks the row at the CurrencyManager's position, or null when the position is -1 or past the
    /// rows. For example, position 7 with 5 rows gives null.
    /// </summary>
    private void SetNewPosition()
    {
      int position = m_currencyManager.Position;

      if( position != -1 )
      {
        if( ( m_unsortedDataRows != null ) && ( position < m_unsortedDataRows.Count ) )
        {
          this.SetCurrentDataRow( m_unsortedDataRows[ position ] );
          return;
        }
        else if( m_unsortedDataRows != null )
        {
          this.SetCurrentDataRow( null );
          return;
        }
      }

      this.SetCurrentDataRow( null );
    }
    #endregion [Private Events Handlers]

    // Used for DataView case to know if it's the same as before.
    private bool CompareList( IList list1, IList list2 )
    {
      // Different DataView objects count as equal only when they share a table, have the same
      // count and hold the same DataRow at each index.
      if( list1 == list2 )
        return true;

      DataView dataView1 = list1 as DataView;
      DataView dataView2 = list2 as DataView;

      if( ( dataView1 == null ) || ( dataView2 == null ) ||
        ( dataView1.Table != dataView2.Table ) )
        return false;

      int count1 = dataView1.Count;
      if( count1 != dataView2.Count )
        return false;

      for( int i = 0; i < count1; i++ )
      {
        if( dataView1[ i ].Row != dataView2[ i ].Row )
          return false;
      }

      return true;
    }

    /// <summary>
    /// Unbound input gives an empty array. Jagged arrays get one field per inner position, named
    /// "0", "1" and so on, typed by the first inner array's element type. A system-type array gets
    /// the single field "0". Other lists map each property descriptor, including its read-only
    /// flag.
    /// </summary>
    private FieldDescriptor[] GetFields( ArrayType dataSourceArrayType, PropertyDescriptorCollection dataProperties, bool bound, IList dataList )
    {
      int count = 0;

      if( bound )
      {
        switch( dataSourceArrayType )
        {
          case ArrayType.JaggedArray:
            // An empty list gives no fields; otherwise the field count comes from the length of
            // the first inner array, so jagged arrays whose inner arrays differ in length can
            // expose fewer or more fields than other items hold.
            count = ( dataList.Count > 0 ) ? ( ( Array )dataList[ 0 ] ).GetLength( 0 ) : 0;
            break;

          case ArrayType.SystemTypeArray:
            count = 1;
            break;

          case ArrayType.NotAnArray:
            count = dataProperties.Count;
            break;

          default:
            throw new GridInternalException( "Unhandled datatype." );
        }
      }

      FieldDescriptor[] result = new FieldDescriptor[ count ];

      if( bound )
      {
        switch( dataSourceArrayType )
        {
          case ArrayType.JaggedArray:
            Array parentList = ( dataList.Count > 0 ) ? ( Array )dataList[ 0 ] : null;

            for( int i = 0; i < count; i++ )
            {
              string name = i.ToString( System.Globalization.CultureInfo.InvariantCulture );
              result[ i ] = new FieldDescriptor( name, name, parentList.GetType().GetElementType(), false );
            }

            break;

          case ArrayType.SystemTypeArray:

            // The list itself is the array here, so its element type is the field type.
            result[ 0 ] = new FieldDescriptor( "0", "0", dataList.GetType().GetElementType(), false );
            break;

          case ArrayType.NotAnArray:
            for( int i = 0; i < count; i++ )
            {
              PropertyDescriptor property = dataProperties[ i ];

              // Translate the PropertyDescriptor into FieldDescriptor
              result[ i ] = new FieldDescriptor( property.Name, property.DisplayName, property.PropertyType, property.IsReadOnly );
            }
            break;

          default:
            throw new GridInternalException( "Unhandled datatype." );
        }
      }

      return result;
    }

    /// <summary>
    /// The grid that owns this manager and its rows; set once by the constructor, which rejects
    /// null.
    /// </summary>
    private DetailGrid m_parentGrid;

    /// <summary>
    /// Source index of the row inserted by the last ItemAdded with a gap of one, or -1 when none is
    /// pending.
    /// </summary>
    private int m_lastInsertedItemIndex = -1;
    private DataRow m_lastInsertedDataRow = null;

    private bool m_followCurrencyManagerPosition;

    /// <summary>
    /// Rows in data source order, one per list item once built; the grid may sort them elsewhere.
    /// </summary>
    private DataRowList m_unsortedDataRows;

    /// <summary>
    /// Suppression lists filled by the Suspend and Ignore methods; duplicate entries are allowed,
    /// and each one suppresses one event.
    /// </summary>
    private ArrayList m_preventDataRowModifiedEvent = new ArrayList( 0 );
    private ArrayList m_ignoreItemAddedEvent = new ArrayList( 0 );
    private ArrayList m_ignoreItemRemovedEvent = new ArrayList( 0 );

    private bool m_bound;
    private object m_dataSource;
    private string m_dataMember = "";
    private ArrayType m_dataSourceArrayType;

    private CurrencyManager m_currencyManager;
    private IBindingList m_bindingList;
    private IList m_dataList;
    private PropertyDescriptorCollection m_dataProperties;

    private bool m_inCreateDataRow;
    private bool m_createDataRowsDone;

    private bool m_inForceDataBinding;

    private bool m_inAddNew;

    /// <summary>
    /// Count of unmatched PreventCurrentDataRowChangedEvent calls.
    /// </summary>
    private int m_preventCurrentDataRowChanged;

    private DataRow m_newDataRow;

    //Current DataRow (Datasource binding position synchronization)
    private DataRow m_currentDataRow;

    /// <summary>
    /// Lazily computed fields of the bound list, reset on unbind and rebind.
    /// </summary>
    private FieldDescriptor[] m_fieldDescriptors;

    //Tell which member modification triggered this instance initialization.
    //The most interesting use we can make of this variable is to check related Notifiers.
    private DataBoundModificationOrigin m_dataBoundModificationOrigin;
  }
}
