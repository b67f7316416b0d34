/*
 * Adapts a WinForms data source for a grid. It resolves the source and member through a
 * BindingContext into a CurrencyManager and its list, describes the list's columns as
 * FieldDescriptors that each own a DataStore, and turns the list's change notifications into
 * DataChanged events. SetDataBinding and the BindingContext setter both go through
 * ForceDataBinding, which calls BindToDataSource, which builds the fields with CreateFields and
 * hooks the list with SubscribeToBindingEvents. Every event passes through InvokeOnDataChanged,
 * which refreshes the cached row count that the handlers compare against on the next notification.
 * Binding only happens once a BindingContext is set, and two flags block re-entrant rebinding.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace Xceed.Utils.Data
{
  /// <summary>
  /// Internal tool class that simplifies data binding in grid controls.
  /// </summary>
  internal class DataBindingManager : IDisposable {
    #region IDisposable Members
    
    /// <summary>
    /// The finalizer passes false, so UnbindFromDataSource is skipped and nothing is unhooked from
    /// the finalizer thread.
    /// </summary>
    ~DataBindingManager() {
      Dispose( false );
    }

    /// <summary>
    /// Disposing unhooks the ItemChanged and ListChanged handlers, so the currency manager and list
    /// no longer hold delegates that point back at this object.
    /// </summary>
    public void Dispose() {
      Dispose( true );
      GC.SuppressFinalize( this );
    }

    protected virtual void Dispose( bool disposing ) {
      if( disposing ) {
        this.UnbindFromDataSource();
      }
    }

    #endregion

    #region BindingContext Property

    /// <summary>
    /// Gets or sets the System.Windows.Forms.BindingContext.
    /// </summary>
    public BindingContext BindingContext {
      get {
        return m_bindingContext;
      }
      // Assigning the same context is a no-op, so it does not trigger a rebind.
      set {
        if( m_bindingContext == value )
          return;

        // The field is stored before rebinding because ForceDataBinding reads the context through
        // the property and only binds when it is non-null.
        m_bindingContext = value;

        // Rebinds the current source and member through the new context with onlyWhenNotSameList
        // set. A different context gives a different CurrencyManager, so BindToDataSource rebuilds
        // the fields, and whether DataChanged fires follows its field comparison.
        this.ForceDataBinding( m_dataSource, m_dataMember, true, false );
      }
    }
    #endregion BindingContext Property

    #region Bound Property

    /// <summary>
    /// Indicates whether the control is bound to data.
    /// </summary>
    public bool Bound {
      get {
        return m_bound;
      }
    }

    #endregion

    #region RowCount Property

    /// <summary>
    /// Gets the number of available data rows.
    /// </summary>
    public int RowCount {
      get {
        return m_rowCount;
      }
    }

    #endregion RowCount Property

    #region DataMember Property

    /// <summary>
    /// Gets the name of the list or table in the data source for which the DataBindingManager is returning a list.
    /// </summary>
    public string DataMember {
      get {
        return m_dataMember;
      }
    }

    #endregion DataMember Property

    #region DataSource Property

    /// <summary>
    /// Gets the data source that the DataBindingManager is bound to.
    /// </summary>
    public object DataSource {
      get {
        return m_dataSource;
      }
    }

    #endregion DataSource

    #region CurrentRow Property

    /// <summary>
    /// Gets or sets the row number of the current record.
    /// </summary>
    public int CurrentRow {
      get {
        // Returns -1 while no currency manager is attached.
        return ( m_currencyManager != null ) ? m_currencyManager.Position : -1;
      }
      // Without a currency manager the value is dropped. The position is written only when it
      // differs from the current one.
      set {
        if( m_currencyManager == null )
          return;

        if( m_currencyManager.Position != value )
          m_currencyManager.Position = value;
      }
    }

    #endregion

    #region Fields Property

    public FieldDescriptor[] Fields {
      get {
        // Never returns null; while unbound it returns the shared empty array.
        return ( m_fields != null ) ? m_fields : DataBindingManager.EmptyFields;
      }
    }

    #endregion Fields Property

    #region AllowNew Property

    public bool AllowNew {
      get {
        // Unbound means true. Once bound, the list must be an IBindingList that both allows new
        // items and raises change notifications, so a plain array or ArrayList gives false.
        return ( !m_bound || ( ( m_bindingList != null )
          && m_bindingList.AllowNew
          && m_bindingList.SupportsChangeNotification ) );
      }
    }

    #endregion AllowNew Property

    #region AllowEdit Property

    public bool AllowEdit {
      get {
        // Unlike AllowNew, a bound list that is not an IBindingList counts as editable; only an
        // IBindingList can refuse edits here.
        return ( !m_bound || ( m_bindingList == null ) || m_bindingList.AllowEdit );
      }
    }

    #endregion AllowEdit Property

    #region AllowRemove Property

    public bool AllowRemove {
      get {
        // This has the same requirements as AllowNew, plus the underlying IList must be neither
        // read-only nor fixed-size.
        return ( !m_bound || ( ( m_bindingList != null )
          && m_bindingList.AllowRemove
          && m_bindingList.SupportsChangeNotification
          && ( !m_dataList.IsReadOnly )
          && ( !m_dataList.IsFixedSize ) ) );
      }
    }

    #endregion AllowRemove Property

    #region GetField Method

    /// <summary>
    /// Retrieves the DataBindingManager.FieldDescriptor for the selected field.
    /// </summary>
    /// <param name="fieldName">The name of the desired field.</param>
    /// <returns>The DataBindingManager.FieldDescriptor of the requested field, if it exists; otherwise, null.</returns>
    public FieldDescriptor GetField( string fieldName ) {
      // A null name throws, but an unknown name or an unbound manager yields null, because the
      // Hashtable indexer returns null for a missing key. Lookup uses the Hashtable's default
      // string equality, so it is case-sensitive.
      if( fieldName == null )
        throw new ArgumentNullException( "fieldName" );

      if( m_fieldsDictionary == null )
        return null;

      return m_fieldsDictionary[ fieldName ] as FieldDescriptor;
    }

    #endregion

    #region GetFieldValue Method

    /// <summary>
    /// Retrieves the value of a specified field.
    /// </summary>
    /// <param name="rowIndex">The index of the desired row.</param>
    /// <param name="fieldIndex">The index of the desired field.</param>
    /// <returns>The field value for the specified row, expressed as an bject.</returns>
    public object GetFieldValue( int rowIndex, int fieldIndex ) {
      // The row index is not checked here; it goes straight to the field's DataStore.
      if( ( m_fields == null ) || ( fieldIndex >= m_fields.Length ) )
        throw new ArgumentOutOfRangeException( "fieldIndex", fieldIndex, "fieldIndex must be equal to or greater than 0 and lower than Fields.Length." );

      return m_fields[ fieldIndex ].DataStore.GetData( rowIndex );
    }

    /// <summary>
    /// Retrieves the value of a specified field.
    /// </summary>
    /// <param name="rowIndex">The index of the desired row.</param>
    /// <param name="fieldName">The name of the desired field.</param>
    /// <returns>The field value for the specified row, expressed as an bject.</returns>
    public object GetFieldValue( int rowIndex, string fieldName ) {
      // Unlike GetField, a missing field, including the unbound case, throws instead of returning
      // null.
      if( m_fieldsDictionary == null )
        throw new ArgumentException( "The field '" + fieldName + "' does not exist.", "fieldName" );

      FieldDescriptor fieldDescriptor = m_fieldsDictionary[ fieldName ] as FieldDescriptor;

      if( fieldDescriptor == null )
        throw new ArgumentException( "The field '" + fieldName + "' does not exist.", "fieldName" );

      return fieldDescriptor.DataStore.GetData( rowIndex );
    }

    #endregion

    #region SetDataBinding Method

    /// <summary>
    /// Sets the data source and data member of the object.
    /// </summary>
    /// <param name="dataSource">The data source of the object.</param>
    /// <param name="dataMember">The data member of the object.</param>
    public void SetDataBinding( object dataSource, string dataMember ) {
      // The origin flag is set while BindingList_ListChanged is dispatching a notification, so a
      // DataChanged handler that calls SetDataBinding during a list change throws here.
      if( m_dataBoundModificationOrigin != DataBoundModificationOrigin.None )
        throw new InvalidOperationException( "An attempt was made to bind the grid to a data source while in an invalid state." );

      // The flag is also set for the duration of this bind, and the finally block resets it even
      // when binding throws.
      m_dataBoundModificationOrigin = DataBoundModificationOrigin.DataSourceBinding;
      try {
        this.ForceDataBinding( dataSource, dataMember, false, true );
      }
      finally {
        m_dataBoundModificationOrigin = DataBoundModificationOrigin.None;
      }
    }

    #endregion

    #region DataChanged Event

    /// <summary>
    /// Fires when the contents of the data source is changed.
    /// </summary>
    public event DataChangedEventHandler DataChanged;

    #endregion DataChanged Event

    #region Private Methods

    /// <summary>
    /// The row count is refreshed from the live list before handlers run. Handlers therefore see
    /// the new count, and the next ListChanged compares against it. For example, with 5 cached rows
    /// an add makes Count 6, the handler sees a difference of 1, then the cache becomes 6.
    /// </summary>
    private void InvokeOnDataChanged( DataChangedEventArgs e ) {
      if( m_dataList != null )
        m_rowCount = m_dataList.Count;

      this.OnDataChanged( e );
    }

    /// <summary>
    /// DataChanged is read twice, so the null check and the call assume it is not unsubscribed from
    /// another thread in between.
    /// </summary>
    protected virtual void OnDataChanged( DataChangedEventArgs e ) {
      if( this.DataChanged != null )
        this.DataChanged.Invoke( this, e );
    }

    /// <summary>
    /// Resets everything derived from the binding but leaves m_dataSource and m_dataMember alone;
    /// ForceDataBinding assigns those itself.
    /// </summary>
    private void UnbindFromDataSource() {
      m_bound = false;
      m_rowCount = 0;
      m_fields = null;
      m_fieldsDictionary = null;

      if( m_currencyManager != null ) {
        // Removal with a new delegate works because delegates compare equal by target and method.
        m_currencyManager.ItemChanged -= new ItemChangedEventHandler( this.CurrencyManager_ItemChanged );
        m_currencyManager = null;
      }

      if( m_bindingList != null ) {
        m_bindingList.ListChanged -= new ListChangedEventHandler( this.BindingList_ListChanged );
        m_bindingList = null;
      }

      m_dataList = null;
    }

    /// <summary>
    /// This is the single path for binding, rebinding and unbinding. It returns whether the source,
    /// member or bound list changed. A null source unbinds, and a non-null source must be an IList
    /// or IListSource. FieldsChanged is raised only after the re-entrancy guard is cleared, so its
    /// handlers may trigger another bind. The createDataRows argument is accepted but not read in
    /// this method.
    /// </summary>
    private bool ForceDataBinding( object dataSource, string dataMember, bool onlyWhenNotSameList, bool createDataRows ) {
      // This catches recursion, such as a binding event that reaches back into this method while
      // it is still running.
      if( m_inForceDataBinding )
        throw new InvalidOperationException( "An attempt was made to bind to a data source while already trying to bind it." );

      m_inForceDataBinding = true;

      bool dataSourceOrMemberChanged = false;
      bool dataChanged = false;


      try {
        bool dataIsUnbound = true;
        if( dataSource != null ) {
          if( ( dataSource is IList ) || ( dataSource is IListSource ) ) {
            dataIsUnbound = false;
          }
          else {
            throw new ArgumentException( "The data source must implement the IList or IListSource interface.", "dataSource" );
          }
        }

        // The source is compared by reference and the member by string value.
        dataSourceOrMemberChanged = ( ( m_dataSource != dataSource ) || ( m_dataMember != dataMember ) );

        // With a null source, state is cleared and the event raised only when something actually
        // changed, so repeated unbinding is silent.
        if( dataIsUnbound ) {
          if( dataSourceOrMemberChanged ) {
            UnbindFromDataSource();

            m_dataSource = dataSource;
            m_dataMember = dataMember;
            dataChanged = true;
          }
        }
        else {
          // Without a context, the source and member are still stored below, so assigning a
          // BindingContext later binds them through its setter.
          if( this.BindingContext != null ) {
            // The result of BindToDataSource replaces the earlier flag, so a source that is
            // unchanged but whose list or manager differs still reports a change.
            dataSourceOrMemberChanged = this.BindToDataSource( dataSource, dataMember, onlyWhenNotSameList, out dataChanged );
          }
          else {
            if( dataSourceOrMemberChanged ) {
              UnbindFromDataSource();
              dataChanged = true;
            }
          }

          m_dataSource = dataSource;
          m_dataMember = dataMember;
        }
      }
      finally {
        // The guard is cleared in finally so a failed bind does not leave the manager permanently
        // refusing to bind.
        m_inForceDataBinding = false;
      }

      // FieldsChanged carries -1 for both indices because it concerns the whole schema, not a row
      // range.
      if( dataChanged )
        this.InvokeOnDataChanged( new DataChangedEventArgs( DataChangeType.FieldsChanged, -1, -1 ) );

      return dataSourceOrMemberChanged;
    }

    /// <summary>
    /// Resolves the CurrencyManager for the source and member, classifies the list's shape, builds
    /// new fields and then swaps them in. The dataChanged output tells the caller whether a
    /// FieldsChanged event is warranted. The method throws when the context yields a binding
    /// manager that is not a CurrencyManager.
    /// </summary>
    private bool BindToDataSource( object dataSource, string dataMember, bool onlyWhenNotSameList, out bool dataChanged ) {
      dataChanged = false;

      CurrencyManager currencyManger = this.BindingContext[ dataSource, dataMember ] as CurrencyManager;
      if( currencyManger == null )
        throw new ArgumentException( "Impossible to bind to the specified data source and member." );

      IList list = currencyManger.List;

      bool dataSourceOrMemberChanged = false;

      // When the caller allows skipping and both the list and the manager are the ones already
      // held, nothing is rebuilt, false is returned and no event follows.
      if( !onlyWhenNotSameList
      || ( list != m_dataList )
      || ( currencyManger != m_currencyManager ) ) {
        PropertyDescriptorCollection dataProperties = currencyManger.GetItemProperties();
        IBindingList bindingList = list as IBindingList;

        // GetElementType is non-null for array types. For int[][] the element is int[], so the
        // result is JaggedArray. For int[], decimal[], DateTime[], TimeSpan[], Guid[] or string[]
        // the result is a single-column SystemTypeArray. Any other array or list is described
        // through its item properties.
        Type arrayElementType = list.GetType().GetElementType();
        ArrayType dataSourceArrayType;
        if( arrayElementType != null ) {
          if( arrayElementType.IsArray )
            dataSourceArrayType = ArrayType.JaggedArray;
          else if( arrayElementType.IsValueType && arrayElementType.IsPrimitive
            || arrayElementType.IsValueType && ( ( arrayElementType == SystemTypes.DecimalType )
            || ( arrayElementType == SystemTypes.DateTimeType )
            || ( arrayElementType == SystemTypes.TimeSpanType )
            || ( arrayElementType == SystemTypes.GuidType ) ) || ( arrayElementType == SystemTypes.StringType ) ) {
            dataSourceArrayType = ArrayType.SystemTypeArray;
          }
          else {
            dataSourceArrayType = ArrayType.NotAnArray;
          }
        }
        else {
          dataSourceArrayType = ArrayType.NotAnArray;
        }

        // This defaults to a change; the block below can lower it only when the new list is
        // equivalent to the old one.
        dataChanged = true;

        FieldDescriptor[] fields;
        Hashtable fieldsDictionary;
        this.CreateFields( dataSourceArrayType, dataProperties, list, out fields, out fieldsDictionary );
        // When the list is the same, or an equivalent DataView, the event is suppressed only if
        // the new field array has the same length and each entry Equals the old one. If there were
        // no previous fields, only a non-empty field set counts as a change. A different field
        // count leaves it true.
        if( onlyWhenNotSameList && this.IsSameList( list, m_dataList ) ) {
          if( m_fields == null ) {
            dataChanged = ( fields.Length != 0 );
          }
          else {
            if( fields.Length == m_fields.Length ) {
              dataChanged = false;

              for( int i = 0; i < fields.Length; i++ ) {
                if( !m_fields[ i ].Equals( fields[ i ] ) ) {
                  dataChanged = true;
                  break;
                }
              }
            }
          }
        }

        // Unbinding first removes the handlers from the old manager and list before the new ones
        // are stored, so no list is hooked twice. m_bound is set last.
        this.UnbindFromDataSource();
        m_currencyManager = currencyManger;
        m_bindingList = bindingList;
        m_dataList = list;
        m_rowCount = list.Count;
        m_fields = fields;
        m_fieldsDictionary = fieldsDictionary;

        this.SubscribeToBindingEvents();

        dataSourceOrMemberChanged = true;

        m_bound = true;
      }
      return dataSourceOrMemberChanged;
    }

    /// <summary>
    /// ItemChanged is always hooked. ListChanged is hooked only when the list promises
    /// notifications, which matches the check in UnbindFromDataSource's counterpart and in the
    /// handlers.
    /// </summary>
    private void SubscribeToBindingEvents() {
      if( m_currencyManager != null )
        m_currencyManager.ItemChanged += new ItemChangedEventHandler( this.CurrencyManager_ItemChanged );

      if( ( m_bindingList != null ) && m_bindingList.SupportsChangeNotification )
        m_bindingList.ListChanged += new ListChangedEventHandler( this.BindingList_ListChanged );
    }

    /// <summary>
    /// Notifications that arrive during a bind are ignored. An index inside the cached rows raises
    /// Modified only for lists without their own notifications, since ListChanged already reports
    /// those edits. An index of -1 or past the cached count triggers a rebind. With 5 cached rows,
    /// index 5 or any index below -1 is ignored, and index 7 rebinds.
    /// </summary>
    private void CurrencyManager_ItemChanged( object sender, ItemChangedEventArgs e ) {
      if( m_inForceDataBinding )
        return;

      int changedRowIndex = e.Index;

      bool listCanBindNotifications = ( ( m_bindingList != null ) && m_bindingList.SupportsChangeNotification );
      if( changedRowIndex >= 0 && changedRowIndex < m_rowCount ) {
        if( !listCanBindNotifications )
          this.InvokeOnDataChanged( new DataChangedEventArgs( DataChangeType.Modified, changedRowIndex, changedRowIndex ) );
      }
      else {
        if( ( changedRowIndex == -1 ) || ( changedRowIndex > m_rowCount ) ) {
          // Lists that notify are rebound with skipping allowed, so an unchanged list and manager
          // cost nothing. Other lists always rebuild their fields.
          this.ForceDataBinding( m_dataSource, m_dataMember, listCanBindNotifications, true );
        }
      }
    }

    /// <summary>
    /// Maps each ListChangedType to a DataChanged event. Counts are compared against m_rowCount as
    /// it stood after the previous event. The origin flag is claimed only if it was free, so a
    /// nested notification does not release the outer one early.
    /// </summary>
    private void BindingList_ListChanged( object sender, ListChangedEventArgs e ) {
      if( m_inForceDataBinding )
        return;

      bool createDataBindingOrigin = ( m_dataBoundModificationOrigin == DataBoundModificationOrigin.None );
      if( createDataBindingOrigin )
        m_dataBoundModificationOrigin = DataBoundModificationOrigin.DataSourceBinding;

      try {
        switch( e.ListChangedType ) {
          // Any schema change forces a full rebind without skipping, which rebuilds the
          // descriptors and raises FieldsChanged.
          case ListChangedType.PropertyDescriptorAdded:
          case ListChangedType.PropertyDescriptorChanged:
          case ListChangedType.PropertyDescriptorDeleted:
            this.ForceDataBinding( m_dataSource, m_dataMember, false, true );
            break;

          case ListChangedType.Reset:
            this.InvokeOnDataChanged( new DataChangedEventArgs( DataChangeType.Reset, -1, -1 ) );
            break;

          case ListChangedType.ItemAdded:
            try {
              int addedIndex = e.NewIndex;

              //this will be +1 if a new item was added, 0 if the existing itemnew was committed
              //if it is equal to 1 or 0 a "Clear()" operation wasn't executed since its Count would
              //be equal to 0.
              int newItemCountDifference = m_dataList.Count - m_rowCount;

              if( newItemCountDifference == 0 ) {
                // A commit clears the index remembered by the preceding single-row insert.
                if( m_lastInsertedItemIndex != -1 ) {
                  m_lastInsertedItemIndex = -1;
                }

                this.InvokeOnDataChanged( new DataChangedEventArgs( DataChangeType.Commited, addedIndex, addedIndex ) );
              }
              else if( newItemCountDifference == 1 ) {
                // With 4 cached rows and a live Count of 5, the difference is 1, so Inserted is
                // raised at NewIndex and that index is remembered until a commit.
                m_lastInsertedItemIndex = addedIndex;
                this.InvokeOnDataChanged( new DataChangedEventArgs( DataChangeType.Inserted, addedIndex, addedIndex ) );
              }
              else {
                this.InvokeOnDataChanged( new DataChangedEventArgs( DataChangeType.Reset, -1, -1 ) );
              }
            }
            catch {
              this.InvokeOnDataChanged( new DataChangedEventArgs( DataChangeType.Reset, -1, -1 ) );
              throw;
            }
            break;

          case ListChangedType.ItemChanged:
            int changedIndex = e.NewIndex;

            // An index at or past the cached count cannot be a known row, so the whole view is
            // reset instead.
            if( changedIndex < m_rowCount )
              this.InvokeOnDataChanged( new DataChangedEventArgs( DataChangeType.Modified, changedIndex, changedIndex ) );
            else
              this.InvokeOnDataChanged( new DataChangedEventArgs( DataChangeType.Reset, -1, -1 ) );

            break;

          // Removed is raised with OldIndex as both indices, and InvokeOnDataChanged then drops
          // the cached count to the live one.
          case ListChangedType.ItemDeleted:
            int deletedIndex = e.OldIndex;

            this.InvokeOnDataChanged( new DataChangedEventArgs( DataChangeType.Removed, deletedIndex, deletedIndex ) );
            break;

          case ListChangedType.ItemMoved:
            int oldIndex = e.OldIndex;
            int newIndex = e.NewIndex;
            int dataListCount = m_dataList.Count;
            int newItemCountDiff = dataListCount - m_rowCount;

            // Example: with 5 cached rows and a Count of 6, OldIndex -1 and NewIndex 2 give
            // Inserted at 2. A difference of 0 raises nothing, and any other difference resets.
            if( oldIndex < 0 ) {
              //Equivalent to ItemAdded in FastIListWrapper(ListBinding) and AddNew in ListManagers
              if( newItemCountDiff != 0 ) {
                if( newItemCountDiff == 1 && ( newIndex >= 0 && newIndex <= dataListCount ) ) {
                  //The newly Added item was put in another position than the original one.
                  this.InvokeOnDataChanged( new DataChangedEventArgs( DataChangeType.Inserted, newIndex, newIndex ) );
                }
                else {
                  this.InvokeOnDataChanged( new DataChangedEventArgs( DataChangeType.Reset, -1, -1 ) );
                }
              }
            }
            else if( newIndex < 0 ) {
              //Equivalent to ItemRemoved in FastIListWrapper and CancelEdit in ListManager
              //(in ListManager we don't know why a row was deleted so we assume it's a row edit cancelation.)
              if( newItemCountDiff != 0 ) {
                // Example: with 5 cached rows and a Count of 4, OldIndex 3 and NewIndex -1 give
                // Removed at 3.
                if( ( newItemCountDiff == -1 ) && ( oldIndex >= 0 && oldIndex <= dataListCount ) ) {
                  this.InvokeOnDataChanged( new DataChangedEventArgs( DataChangeType.Removed, oldIndex, oldIndex ) );
                }
                else {
                  this.InvokeOnDataChanged( new DataChangedEventArgs( DataChangeType.Reset, -1, -1 ) );
                }
              }
            }
            else {
              //Normal move. We do not want to sort the added rows. Also, we don't sort if the Count
              //of the List changed.
              if( newItemCountDiff == 0 ) {
                // A move that touches an index at or beyond the cached count raises no event at
                // all.
                if( ( newIndex < m_rowCount ) && ( oldIndex < m_rowCount ) ) {
                  this.InvokeOnDataChanged( new DataChangedEventArgs( DataChangeType.Moved, oldIndex, newIndex ) );
                }
              }
              else {
                //Someone else changed the list outside our transaction.
                this.InvokeOnDataChanged( new DataChangedEventArgs( DataChangeType.Reset, -1, -1 ) );
              }
            }
            break;
          default:
            break;
        }
      }
      finally {
        // The flag is released only by the call that claimed it.
        if( createDataBindingOrigin )
          m_dataBoundModificationOrigin = DataBoundModificationOrigin.None;
      }
    }

    //compares two IList and defines whether DataViews were used or not (by checking the
    //Table of each DataView to ensure it has not been changed when using an identical DataSet.DefaultViewManager)
    private bool IsSameList( IList list1, IList list2 ) {
      // Identical references are the same list. Otherwise only two DataViews over the same
      // DataTable can match, and only if they expose the same DataRow objects in the same order,
      // checked row by row. Two views with different filters that happen to yield identical rows
      // still count as the same.
      if( list1 == list2 )
        return true;

      DataView dataView1 = list1 as DataView;
      DataView dataView2 = list2 as DataView;

      if( ( dataView1 == null ) || ( dataView2 == null ) )
        return false;

      if( dataView1.Table != dataView2.Table )
        return false;

      int rowCount = dataView1.Count;
      if( rowCount != dataView2.Count )
        return false;

      for( int i = 0; i < rowCount; i++ ) {
        if( dataView1[ i ].Row != dataView2[ i ].Row )
          return false;
      }

      return true;
    }

    /// <summary>
    /// Builds the descriptors in two passes: first the column count for the list's shape, then one
    /// FieldDescriptor per column, keyed by name in the Hashtable. All descriptors are created
    /// bound and are given the list's current Count. Duplicate names make Hashtable.Add throw.
    /// </summary>
    private void CreateFields( ArrayType dataSourceArrayType,
      PropertyDescriptorCollection dataProperties,
      IList dataList,
      out FieldDescriptor[] fields,
      out Hashtable fieldsDictionary ) {
      int count = 0;
      switch( dataSourceArrayType ) {
        case ArrayType.JaggedArray:
          // The column count comes from the first inner array only; an empty outer array has no
          // fields.
          count = ( dataList.Count > 0 ) ? ( (Array)dataList[ 0 ] ).GetLength( 0 ) : 0;
          break;

        case ArrayType.SystemTypeArray:
          count = 1;
          break;

        case ArrayType.NotAnArray:
          count = dataProperties.Count;
          break;

        default:
          throw new InvalidOperationException( "Unhandled datatype." );
      }

      fields = new FieldDescriptor[ count ];
      fieldsDictionary = new Hashtable( count );

      switch( dataSourceArrayType ) {
        case ArrayType.JaggedArray:
          Array dataArray = dataList as Array;
          // The type is null only for an empty outer array, where count is 0 and the loop never
          // builds a descriptor, so FieldDescriptor's null check is not reached.
          Type dataType = ( dataList.Count > 0 ) ? dataList[ 0 ].GetType().GetElementType() : null;

          for( int i = 0; i < count; i++ ) {
            // Invariant culture keeps column names as plain digits such as "0", "1" and "2"
            // whatever the current locale, so GetField("1") works everywhere.
            string name = i.ToString( CultureInfo.InvariantCulture );
            // Every column of a jagged array shares the first inner array's element type and
            // receives the outer array plus its column index.
            FieldDescriptor fieldDescriptor = new FieldDescriptor( i, name, name, dataType, true, false, null, dataArray, dataSourceArrayType, dataList.Count );
            fields[ i ] = fieldDescriptor;
            fieldsDictionary.Add( name, fieldDescriptor );
          }
          break;

        case ArrayType.SystemTypeArray:
          // A single column named "0" represents the array's elements themselves.
          FieldDescriptor fieldDescriptor0 = new FieldDescriptor( 0, "0", "0", dataList.GetType().GetElementType(), true, false, null, dataList, dataSourceArrayType, dataList.Count );
          fields[ 0 ] = fieldDescriptor0;
          fieldsDictionary.Add( "0", fieldDescriptor0 );
          break;

        case ArrayType.NotAnArray:
          for( int i = 0; i < count; i++ ) {
            PropertyDescriptor propertyDescriptor = dataProperties[ i ];
            // Name is the lookup key and DisplayName the caption; read-only status comes from the
            // property descriptor.
            FieldDescriptor fieldDescriptor = new FieldDescriptor( i, propertyDescriptor.Name, propertyDescriptor.DisplayName, propertyDescriptor.PropertyType, true, propertyDescriptor.IsReadOnly, propertyDescriptor, dataList, dataSourceArrayType, dataList.Count );
            fields[ i ] = fieldDescriptor;
            fieldsDictionary.Add( fieldDescriptor.Name, fieldDescriptor );
          }
          break;

        default:
          throw new InvalidOperationException( "Unhandled datatype." );
      }
    }

    #endregion Private Methods

    #region The following are class-level properties that may need to be changed by the user.

    public const string DefaultDataMemberValue = "";

    private string m_dataMember = DefaultDataMemberValue;

    #endregion

    #region Class-level internal declarations
    /// <summary>
    /// Describes one column: its name, caption, type and read-only flag, and the DataStore that
    /// supplies its values. Bound descriptors get a store chosen by the source's array shape.
    /// Unbound ones get a typed store sized to count, where Nullable types map to their underlying
    /// type and unmatched types fall back to ObjectDataStore.
    /// </summary>
    internal class FieldDescriptor {
      /// <summary>
      /// The name, display name and type are required and throw on null; propertyDescriptor is only
      /// used for the NotAnArray shape.
      /// </summary>
      public FieldDescriptor( int index, string name, string displayName, Type dataType, bool bound, bool readOnly, PropertyDescriptor propertyDescriptor, IList dataList, ArrayType dataSourceArrayType, int count ) {
        if( name == null )
          throw new ArgumentNullException( "name" );

        if( displayName == null )
          throw new ArgumentNullException( "displayName" );

        if( dataType == null )
          throw new ArgumentNullException( "dataType" );

        m_name = name;
        m_displayName = displayName;
        m_dataType = dataType;
        m_readOnly = readOnly;

        if( bound ) {
          // An ArrayType outside the three cases leaves m_dataStore null.
          switch( dataSourceArrayType ) {
            case ArrayType.JaggedArray:
              // The jagged store receives the column index so each descriptor addresses its own
              // position in the inner arrays.
              m_dataStore = new JaggedArrayBoundStore( index, dataList as Array );
              break;

            case ArrayType.SystemTypeArray:
              m_dataStore = new SystemTypeArrayBoundStore( dataList as Array );
              break;

            case ArrayType.NotAnArray:
              m_dataStore = new PropertyBoundStore( propertyDescriptor, dataList );
              break;
          }
        }
        else {
          // Example: a dataType of Nullable<int> unwraps to Int32 and gets an IntDataStore with
          // count slots.
          Type underlyingType = null;
          if( dataType != null )
            underlyingType = Nullable.GetUnderlyingType( dataType );

          if( underlyingType != null )
            dataType = underlyingType;

          if( dataType == SystemTypes.BooleanType )
            m_dataStore = new BoolDataStore( count );
          else if( dataType == SystemTypes.ByteType )
            m_dataStore = new ByteDataStore( count );
          else if( dataType == SystemTypes.CharType )
            m_dataStore = new CharDataStore( count );
          else if( dataType == SystemTypes.DateTimeType )
            m_dataStore = new DateTimeDataStore( count );
          else if( dataType == SystemTypes.DecimalType )
            m_dataStore = new DecimalDataStore( count );
          else if( dataType == SystemTypes.DoubleType )
            m_dataStore = new DoubleDataStore( count );
          else if( dataType == SystemTypes.Int16Type )
            m_dataStore = new ShortDataStore( count );
          else if( dataType == SystemTypes.Int32Type )
            m_dataStore = new IntDataStore( count );
          else if( dataType == SystemTypes.Int64Type )
            m_dataStore = new LongDataStore( count );
          else if( dataType == SystemTypes.SByteType )
            m_dataStore = new SByteDataStore( count );
          else if( dataType == SystemTypes.SingleType )
            m_dataStore = new FloatDataStore( count );
          else if( dataType == SystemTypes.TimeSpanType )
            m_dataStore = new TimeSpanDataStore( count );
          else if( dataType == SystemTypes.UInt16Type )
            m_dataStore = new UShortDataStore( count );
          else if( dataType == SystemTypes.UInt32Type )
            m_dataStore = new UIntDataStore( count );
          else if( dataType == SystemTypes.UInt64Type )
            m_dataStore = new ULongDataStore( count );
          else
            m_dataStore = new ObjectDataStore( count );
        }
      }

      #region Name Property

      public string Name {
        get {
          return m_name;
        }
      }

      private string m_name;

      #endregion Name

      #region DisplayName

      public string DisplayName {
        get {
          return m_displayName;
        }
      }

      private string m_displayName;

      #endregion

      #region DataType Property

      public Type DataType {
        get {
          return m_dataType;
        }
      }

      private Type m_dataType;

      #endregion DataType Property

      #region ReadOnly Property

      public bool ReadOnly {
        get {
          return m_readOnly;
        }
      }

      private bool m_readOnly;

      #endregion ReadOnly Property

      #region DataStore Property

      public DataStore DataStore {
        get {
          return m_dataStore;
        }
      }

      private DataStore m_dataStore;

      #endregion DataStore Property
    }

    /// <summary>
    /// None means neither SetDataBinding nor a list notification is currently being processed;
    /// SetDataBinding refuses to run otherwise.
    /// </summary>
    public enum DataBoundModificationOrigin {
      None,
      DataSourceBinding
    }

    /// <summary>
    /// NotAnArray describes columns through property descriptors, JaggedArray uses one column per
    /// inner-array index, and SystemTypeArray treats the elements of a one-dimensional array as a
    /// single column.
    /// </summary>
    public enum ArrayType {
      NotAnArray,
      JaggedArray,
      SystemTypeArray
    }
    #endregion Class-level internal declarations

    #region Private Fields Declarations

    private object m_dataSource;
    private BindingContext m_bindingContext;
    /// <summary>
    /// This is the row count as of the last bind or DataChanged event, and is 0 while unbound. The
    /// ListChanged handler detects inserts and commits by comparing it with the live Count.
    /// </summary>
    private int m_rowCount;
    private bool m_bound;

    private CurrencyManager m_currencyManager;
    /// <summary>
    /// This is null when the bound list does not implement IBindingList; AllowNew and AllowRemove
    /// then report false.
    /// </summary>
    private IBindingList m_bindingList;
    private IList m_dataList;

    private FieldDescriptor[] m_fields;
    /// <summary>
    /// This maps each field name to its FieldDescriptor, mirroring m_fields.
    /// </summary>
    private Hashtable m_fieldsDictionary;

    /// <summary>
    /// While set, ForceDataBinding refuses re-entry and both event handlers ignore notifications.
    /// </summary>
    private bool m_inForceDataBinding;
    private DataBoundModificationOrigin m_dataBoundModificationOrigin;

    /// <summary>
    /// -1 means no inserted item is waiting for a commit.
    /// </summary>
    private int m_lastInsertedItemIndex = -1;
    #endregion Private Fields Declarations

    /// <summary>
    /// Shared by Fields while unbound so callers never receive null.
    /// </summary>
    private static readonly FieldDescriptor[] EmptyFields = new FieldDescriptor[ 0 ];
  }
}
