/*
 * Defines a grid column whose settings live in an inherited property table. Most public properties
 * read a stored value or fall back to a virtual Default… value. Their setters skip unchanged
 * values, store the new one, refresh the grid as needed and raise a matching Changed event, while
 * Reset… methods remove the stored value. Default cell editor and viewer managers come from the
 * grid's type mappings or are created for the column's data type; those created here are counted
 * in a static table, so the last column to release one disposes it. Sort direction, width limits,
 * the fixed state and paintability all feed back into the containing column list and parent grid.
 * A column needs a non-empty field name through Initialize, and a list waiting for it receives it
 * at that moment.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Security.Permissions;
using Xceed.Utils;
using Xceed.Grid.Reporting;
using Xceed.Editors;
using Xceed.Grid.Viewers;

namespace Xceed.Grid
{
  /// <summary>
  /// A column belongs to at most one ColumnList at a time through m_containingList, and its parent
  /// grid, paint position and display notifications all go through that list. Most state sits in
  /// the inherited property table under the static keys at the end of the class. An unset property
  /// therefore takes no entry and reports its virtual default.
  /// </summary>
  [DefaultEvent( "SortDirectionChanged" )]
  [Designer( "Xceed.Grid.Design.ColumnDesigner,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
  [DesignerSerializer( "Xceed.Grid.Design.ColumnSerializer,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", "System.ComponentModel.Design.Serialization.CodeDomSerializer, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
  public class Column : GridElement
  {
    /// <summary>
    /// Set once Initialize(name) succeeds or a template is copied; after that, Initialize(name)
    /// throws.
    /// </summary>
    private bool m_initialized = false;

    #region Constructors

    /// <summary>
    /// Leaves the column uninitialized with an empty field name; Initialize must run before the
    /// column can join a list that waits on FuturContainingList.
    /// </summary>
    public Column() : base()
    {
    }

    /// <summary>
    /// Creates and initializes a column, passing SystemTypes.StringType as its data type.
    /// </summary>
    public Column( string fieldName )
      : this()
    {
      this.Initialize( fieldName, Xceed.Utils.SystemTypes.StringType );
    }

    public Column( string fieldName, Type dataType )
      : this()
    {
      this.Initialize( fieldName, dataType );
    }

    /// <summary>
    /// Repeating the current name and type on an initialized column is a no-op. Any other call on
    /// an initialized column reaches Initialize(name) and throws InvalidOperationException. The
    /// name is set before the data type, so a rejected name leaves the data type unchanged, and a
    /// null dataType throws before anything is stored.
    /// </summary>
    public void Initialize( string name, Type dataType )
    {
      if( ( name == m_fieldName ) && ( m_initialized ) && ( dataType == m_dataType ) )
        return;
      //They should have used the DataBoundColumn constructor instead.
      if( this is DataBoundColumn )
        throw new System.NotSupportedException( "This Initialize overload cannot be called on a DataBoundColumn." );
      if( dataType == null )
        throw new ArgumentNullException( "dataType" );

      this.Initialize( name );
      this.SetDataType( dataType );
    }

    /// <summary>
    /// Validates and stores the field name, marks the column initialized, then hands the column to
    /// a list that was waiting for it. A null name throws ArgumentNullException and an empty one
    /// throws ArgumentException.
    /// </summary>
    internal void Initialize( string name )
    {
      if( this.m_initialized )
        throw new InvalidOperationException( "An attempt was made to call Initialize on an already initialized column." );
      if( name == null )
        throw new ArgumentNullException( "name" );
      if( name == string.Empty )
        throw new ArgumentException( "A column cannot be initialized unless it has a name.", "name" );

      //D15440
      this.SetFieldName( name );
      m_initialized = true;

      // A list assigned through FuturContainingList before initialization only receives the column
      // now. The pending reference is cleared so the column is not added a second time.
      if( m_futurContainingList != null )
      {
        m_futurContainingList.InternalAdd( this );
        m_futurContainingList = null; //D15440-bug
      }
    }

    internal bool Initialized
    {
      get
      {
        return m_initialized;
      }
    }

    /// <summary>
    /// Copies names and indexes from an initialized template; an uninitialized one throws. The
    /// template's cached default managers are shared through the Set methods. A manager created
    /// outside the grid mappings thus gains one more use count and is disposed only after both
    /// columns release it.
    /// </summary>
    protected Column( Column template )
      : base( template )
    {
      if( template.m_initialized == false )
        throw new System.InvalidOperationException( "Unable to create a column from the specified template. Make sure that the column template is initialized." );

      //D15316
      m_dataIndex = template.m_dataIndex;
      m_fieldName = template.m_fieldName;
      m_visibleIndex = template.m_visibleIndex;
      m_dataType = template.m_dataType;
      m_initialized = true;

      SetCachedDefaultCellEditorManager( template.CachedDefaultCellEditorManager, template.CachedDefaultCellEditorManagerFromEditorManagerList );
      SetCachedDefaultCellViewerManager( template.CachedDefaultCellViewerManager, template.CachedDefaultCellViewerManagerFromViewerManagerList );
    }

    /// <summary>
    /// Releases this column's share of any cached default managers, so a manager created here is
    /// disposed when its use count in the static table falls from 1.
    /// </summary>
    ~Column()
    {
      DisposeCachedDefaultCellEditorManagerIfNeeded();
      DisposeCachedDefaultCellViewerManagerIfNeeded();
    }

    #endregion Constructors

    #region Private Members

    #region CachedDefaultCellEditorManager Property

    private Xceed.Grid.Editors.CellEditorManager CachedDefaultCellEditorManager
    {
      get
      {
        return _cachedDefaultCellEditorManager;
      }
    }

    private bool CachedDefaultCellEditorManagerFromEditorManagerList
    {
      get
      {
        return _cachedFromEditorManagerList;
      }
    }

    /// <summary>
    /// Releases the old cached editor manager first, then records the new one. Unless the new one
    /// came from the grid's mapping, it is also counted in the shared table.
    /// </summary>
    private void SetCachedDefaultCellEditorManager( Xceed.Grid.Editors.CellEditorManager cellEditorManager, bool fromEditorManagerList )
    {
      DisposeCachedDefaultCellEditorManagerIfNeeded();

      _cachedDefaultCellEditorManager = cellEditorManager;
      _cachedFromEditorManagerList = fromEditorManagerList;

      AddCachedDefaultCellEditorManagerToDisposeIfNeeded();
    }
    /// <summary>
    /// Managers taken from the grid mapping are owned by that mapping and are never counted here.
    /// </summary>
    private void AddCachedDefaultCellEditorManagerToDisposeIfNeeded()
    {
      if( _cachedFromEditorManagerList )
        return;

      Column.AddCachedManagerNotFromManagerList( _cachedDefaultCellEditorManager );
    }

    /// <summary>
    /// Only counted managers are released through the shared table; mapping managers are simply
    /// forgotten. Both fields are cleared either way, so the cache reads as empty afterwards.
    /// </summary>
    private void DisposeCachedDefaultCellEditorManagerIfNeeded()
    {
      if( !_cachedFromEditorManagerList )
        Column.DisposeCachedManagerNotFromManagerList( _cachedDefaultCellEditorManager );

      _cachedFromEditorManagerList = false;
      _cachedDefaultCellEditorManager = null;
    }

    //These caches keeps track of the number of Columns that use a non-manager-list manager
    private static void AddCachedManagerNotFromManagerList( System.IDisposable manager )
    {
      if( manager == null )
        return;

      // The table is static and shared by all columns, including release from finalizers, so every
      // lookup and update happens under this lock.
      lock( mg_cachedManagerToDispose )
      {
        int useCount;
        if( mg_cachedManagerToDispose.TryGetValue( manager, out useCount ) )
        {
          mg_cachedManagerToDispose[ manager ] = ( useCount + 1 );
          return;
        }

        mg_cachedManagerToDispose.Add( manager, 1 );
        return;
      }
    }

    /// <summary>
    /// Lowers the use count and disposes the manager when the last holder releases it. Example: a
    /// count of 2 becomes 1 with no disposal, and the next release removes the entry and calls
    /// Dispose. A manager missing from the table, or null, is left alone.
    /// </summary>
    private static void DisposeCachedManagerNotFromManagerList( System.IDisposable manager )
    {
      if( manager == null )
        return;

      lock( mg_cachedManagerToDispose )
      {
        int useCount;
        if( mg_cachedManagerToDispose.TryGetValue( manager, out useCount ) )
        {
          if( useCount == 1 )
          {
            mg_cachedManagerToDispose.Remove( manager );
            manager.Dispose();
            return;
          }

          mg_cachedManagerToDispose[ manager ] = ( useCount - 1 );
          return;
        }
      }
    }

    #endregion CachedDefaultCellEditorManager Property

    #region CachedDefaultCellViewerManager Property

    private Xceed.Grid.Viewers.CellViewerManager CachedDefaultCellViewerManager
    {
      get
      {
        return _cachedDefaultCellViewerManager;
      }
    }

    private bool CachedDefaultCellViewerManagerFromViewerManagerList
    {
      get
      {
        return _cachedFromViewerManagerList;
      }
    }

    /// <summary>
    /// Applies the same release, record and count sequence as the editor cache to the viewer
    /// manager.
    /// </summary>
    private void SetCachedDefaultCellViewerManager( Xceed.Grid.Viewers.CellViewerManager cellViewerManager, bool fromViewerManagerList )
    {
      DisposeCachedDefaultCellViewerManagerIfNeeded();

      _cachedDefaultCellViewerManager = cellViewerManager;
      _cachedFromViewerManagerList = fromViewerManagerList;

      AddCachedDefaultCellViewerManagerToDisposeIfNeeded();
    }

    /// <summary>
    /// Viewer managers from the grid's viewer mapping are not counted, matching the editor side.
    /// </summary>
    private void AddCachedDefaultCellViewerManagerToDisposeIfNeeded()
    {
      if( _cachedFromViewerManagerList )
        return;

      Column.AddCachedManagerNotFromManagerList( _cachedDefaultCellViewerManager );
    }

    /// <summary>
    /// Counted viewer managers go through the shared table; mapping ones are just dropped. Both
    /// fields end up cleared.
    /// </summary>
    private void DisposeCachedDefaultCellViewerManagerIfNeeded()
    {
      if( !_cachedFromViewerManagerList )
        Column.DisposeCachedManagerNotFromManagerList( _cachedDefaultCellViewerManager );

      _cachedFromViewerManagerList = false;
      _cachedDefaultCellViewerManager = null;
    }

    #endregion CachedDefaultCellViewerManager Property

    #endregion Private Members

    #region Fixed Property

    [Description( "Indicates if the column is fixed." )]
    [Category( "Appearance" )]
    [ApplyToDesigner( true )]
    public bool Fixed
    {
      get
      {
        // PropertyNotSetObject marks an absent entry, which lets a stored false be told apart from
        // an unset value that follows DefaultFixed.
        object value = GetPropertyValue( FixedPropertyKey );
        if( value != PropertyNotSetObject )
          return ( (bool) value );

        return DefaultFixed;
      }
      set
      {
        // The license check runs on every assignment, before the unchanged-value test, so even
        // assigning the current value requires the feature.
        GridControl grid = this.GridControl;
        if( grid != null )
        {
          grid.VerifyLicense( FeatureID.FixedColumn );
        }
        else
        {
          //for sub classes, this will verify licence even when outside a GridControl
          Licenser.VerifyLicense( FeatureID.FixedColumn );
        }

        // A stored value equal to the new one is skipped. An unset property always stores, even
        // when the value matches the default, which also makes it serializable.
        if( ( IsPropertyDefined( FixedPropertyKey ) )
          && ( value.Equals( GetPropertyValue( FixedPropertyKey ) ) ) )
          return;

        SetPropertyValue( FixedPropertyKey, value );

        // D9641
        if( m_containingList != null )
        {
          // Becoming fixed sends the list the current paint index and leaving fixed sends -1, both
          // along with the list's scrolling column count. Without a list, only the event is
          // raised.
          if( value )
            m_containingList.InvokePaintableScrollingColumnChanged( this, this.PaintIndex, true, m_containingList.PaintableScrollingColumnCount );
          else
            m_containingList.InvokePaintableScrollingColumnChanged( this, -1, true, m_containingList.PaintableScrollingColumnCount );
        }

        this.OnFixedChanged( EventArgs.Empty );
      }
    }

    protected virtual bool DefaultFixed
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// The effective value is read before and after removal, so the list is notified only when the
    /// default differs from what was stored. FixedChanged is raised on any removal.
    /// </summary>
    public void ResetFixed()
    {
      if( IsPropertyDefined( FixedPropertyKey ) )
      {
        // D9641
        bool oldFixed = this.Fixed;

        this.RemovePropertyValue( FixedPropertyKey );

        // D9641  
        if( ( m_containingList != null ) && ( oldFixed != this.Fixed ) )
        {
          // oldFixed false here means the default has made the column fixed, so the setter's
          // arguments for becoming fixed are sent.
          if( !oldFixed )
            m_containingList.InvokePaintableScrollingColumnChanged( this, this.PaintIndex, true, m_containingList.PaintableScrollingColumnCount );
          else
            m_containingList.InvokePaintableScrollingColumnChanged( this, -1, true, m_containingList.PaintableScrollingColumnCount );
        }

        // D9641
        this.OnFixedChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Designer serialization writes the property only when a value is stored, not when it merely
    /// equals the default.
    /// </summary>
    private bool ShouldSerializeFixed()
    {
      return ( this.IsPropertyDefined( FixedPropertyKey ) );
    }

    [Description( "Raised when the value of the Fixed property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler FixedChanged
    {
      // Handlers are kept in the inherited handler table under FixedChangedEventKey, so an unused
      // event costs no field.
      add
      {
        this.AddHandler( FixedChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( FixedChangedEventKey, value );
      }
    }

    protected virtual void OnFixedChanged( EventArgs e )
    {
      this.RaiseEvent( FixedChangedEventKey, e );
    }

    #endregion Fixed Property

    #region CanBeGrouped Property

    [Description( "Indicates if the column can be used to group the data rows." )]
    [Category( "Behavior" )]
    [ApplyToDesigner( true )]
    public bool CanBeGrouped
    {
      get
      {
        // Unset, the value comes from DefaultCanBeGrouped and so follows the data type.
        object value = GetPropertyValue( CanBeGroupedPropertyKey );
        if( value != PropertyNotSetObject )
          return ( (bool) value );

        return DefaultCanBeGrouped;
      }
      set
      {
        // Unlike Fixed, this property needs no license check and only notifies through its event.
        if( ( IsPropertyDefined( CanBeGroupedPropertyKey ) )
          && ( value.Equals( GetPropertyValue( CanBeGroupedPropertyKey ) ) ) )
          return;

        SetPropertyValue( CanBeGroupedPropertyKey, value );

        OnCanBeGroupedChanged( EventArgs.Empty );
      }
    }

    protected virtual bool DefaultCanBeGrouped
    {
      get
      {
        // Both type tests must pass, and only byte[] itself is assignable to byte[]. Only a byte[]
        // column therefore refuses grouping by default. A List<int> column or a null data type
        // returns true.
        if( ( m_dataType != null ) 
            && ( IListType.IsAssignableFrom( m_dataType ) ) 
            && ( ByteArrayType.IsAssignableFrom( m_dataType ) ) )
          return false;

        return true;
      }
    }

    /// <summary>
    /// CanBeGroupedChanged fires whenever a stored value is removed, even when the default equals
    /// it.
    /// </summary>
    public void ResetCanBeGrouped()
    {
      if( IsPropertyDefined( CanBeGroupedPropertyKey ) )
      {
        RemovePropertyValue( CanBeGroupedPropertyKey );
        OnCanBeGroupedChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeCanBeGrouped()
    {
      return ( IsPropertyDefined( CanBeGroupedPropertyKey ) );
    }

    [Description( "Raised when the value of the CanBeGrouped property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler CanBeGroupedChanged
    {
      add
      {
        AddHandler( CanBeGroupedChangedEventKey, value );
      }
      remove
      {
        RemoveHandler( CanBeGroupedChangedEventKey, value );
      }
    }

    protected virtual void OnCanBeGroupedChanged( EventArgs e )
    {
      RaiseEvent( CanBeGroupedChangedEventKey, e );
    }

    #endregion CanBeGrouped Property

    #region CanBeSorted Property

    [Description( "Indicates if the column can be sorted." )]
    [Category( "Behavior" )]
    [ApplyToDesigner( true )]
    public bool CanBeSorted
    {
      get
      {
        object value = GetPropertyValue( CanBeSortedPropertyKey );
        if( value != PropertyNotSetObject )
          return ( (bool) value );

        return DefaultCanBeSorted;
      }
      set
      {
        // The same store-then-notify pattern as CanBeGrouped; sorting itself is driven by
        // SortDirection, not by this flag.
        if( ( IsPropertyDefined( CanBeSortedPropertyKey ) )
          && ( value.Equals( GetPropertyValue( CanBeSortedPropertyKey ) ) ) )
          return;

        SetPropertyValue( CanBeSortedPropertyKey, value );

        OnCanBeSortedChanged( EventArgs.Empty );
      }
    }

    protected virtual bool DefaultCanBeSorted
    {
      get
      {
        // Same rule as DefaultCanBeGrouped: only a byte[] data type turns sorting off by default.
        if( ( m_dataType != null ) 
            && ( IListType.IsAssignableFrom( m_dataType ) ) 
            && ( ByteArrayType.IsAssignableFrom( m_dataType ) ) )
          return false;

        return true;
      }
    }

    public void ResetCanBeSorted()
    {
      if( IsPropertyDefined( CanBeSortedPropertyKey ) )
      {
        RemovePropertyValue( CanBeSortedPropertyKey );
        OnCanBeSortedChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeCanBeSorted()
    {
      return ( IsPropertyDefined( CanBeSortedPropertyKey ) );
    }

    [Description( "Raised when the value of the CanBeSorted property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler CanBeSortedChanged
    {
      add
      {
        AddHandler( CanBeSortedChangedEventKey, value );
      }
      remove
      {
        RemoveHandler( CanBeSortedChangedEventKey, value );
      }
    }

    protected virtual void OnCanBeSortedChanged( EventArgs e )
    {
      RaiseEvent( CanBeSortedChangedEventKey, e );
    }

    #endregion CanBeSorted Property

    #region CellEditorDisplayConditions Property

    [Description( "Represents under what conditions cell editors are displayed." )]
    [Category( "Behavior" )]
    [ApplyToDesigner( true )]
    public CellEditorDisplayConditions CellEditorDisplayConditions
    {
      get
      {
        object value = GetPropertyValue( CellEditorDisplayConditionsPropertyKey );
        if( value != PropertyNotSetObject )
          return ( (CellEditorDisplayConditions) value );

        return DefaultCellEditorDisplayConditions;
      }
      set
      {
        // License verification goes through the grid when there is one, and through Licenser for a
        // column standing alone.
        GridControl grid = this.GridControl;
        if( grid != null )
        {
          grid.VerifyLicense( FeatureID.CellEditorDisplayConditions );
        }
        else
        {
          //for sub classes, this will verify licence even when outside a GridControl
          Licenser.VerifyLicense( FeatureID.CellEditorDisplayConditions );
        }

        if( ( IsPropertyDefined( CellEditorDisplayConditionsPropertyKey ) )
          && ( value.Equals( GetPropertyValue( CellEditorDisplayConditionsPropertyKey ) ) ) )
          return;

        this.SetPropertyValue( CellEditorDisplayConditionsPropertyKey, value );

        // Both arguments are true here, as they are after editor manager changes, while text and
        // format changes pass false first.
        SmartInvalidate( true, true );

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

    /// <summary>
    /// Removal invalidates and raises the event whenever a value was stored, with the default being
    /// None.
    /// </summary>
    public void ResetCellEditorDisplayConditions()
    {
      if( this.IsPropertyDefined( CellEditorDisplayConditionsPropertyKey ) )
      {
        this.RemovePropertyValue( CellEditorDisplayConditionsPropertyKey );

        SmartInvalidate( true, true );

        this.OnCellEditorDisplayConditionsChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Internal rather than private, so other classes in the assembly can call it.
    /// </summary>
    internal bool ShouldSerializeCellEditorDisplayConditions()
    {
      return ( this.IsPropertyDefined( CellEditorDisplayConditionsPropertyKey ) );
    }

    [Description( "Raised when the value of the CellEditorDisplayConditions property is changed." )]
    [Category( "Property Changed" )]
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

    #endregion CellEditorDisplayConditions Property

    #region ICellEditor CellEditor Property

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public ICellEditor CellEditor
    {
      get
      {
        // A stored null is returned as null; only an unset entry falls back to DefaultCellEditor.
        object value = GetPropertyValue( CellEditorPropertyKey );
        if( value != PropertyNotSetObject )
          return ( (ICellEditor) value );

        return DefaultCellEditor;
      }
      set
      {
        // Equality is by reference. Storing an editor also replaces CellEditorManager: null is
        // passed through as is, and any other editor is wrapped in a new manager. The manager's
        // change event is raised before CellEditorChanged.
        if( ( IsPropertyDefined( CellEditorPropertyKey ) )
          && ( GetPropertyValue( CellEditorPropertyKey ) == value ) )
          return;

        SetPropertyValue( CellEditorPropertyKey, value );

        //Undocumented feature: when a custom (non-manager-list) ICellEditor is set to a Column, the CellEditorManager is assigned a default CellEditorManager for the specified custom ICellEditor
        if( value == null )
        {
          SetCellEditorManager( null );
        }
        else
        {
          SetCellEditorManager( new Xceed.Grid.Editors.CellEditorManager( value ) );
        }

        this.OnCellEditorChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    protected virtual ICellEditor DefaultCellEditor
    {
      get
      {
        // The flag tells DefaultCellEditorManager that this base getter ran, even when a subclass
        // override calls into it. The cache is then refreshed and its editor returned, or null
        // when no manager is cached.
        m_wentInDefaultCellEditor = true;
        this.UpdateCachedDefaultCellEditor();

        if( CachedDefaultCellEditorManager == null )
          return null;

        return CachedDefaultCellEditorManager.CellEditor;
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public void ResetCellEditor()
    {
      // A reset counts as a change when an editor was stored or a default manager is cached. In
      // either case the manager is reset too and CellEditorChanged is raised.
      bool wasDifferent = false;
      if( this.IsPropertyDefined( CellEditorPropertyKey ) )
      {
        this.RemovePropertyValue( CellEditorPropertyKey );
        wasDifferent = true;
      }
      else if( CachedDefaultCellEditorManager != null )
      {
        wasDifferent = true;
      }

      if( wasDifferent )
      {
        this.ResetCellEditorManager();

        this.OnCellEditorChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeCellEditor()
    {
      return ( this.IsPropertyDefined( CellEditorPropertyKey ) );
    }

    [Description( "Raised when the value of the CellEditor property is changed" )]
    [Category( "Property Changed" )]
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public event EventHandler CellEditorChanged
    {
      add
      {
        this.AddHandler( CellEditorChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( CellEditorChangedEventKey, value );
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    protected virtual void OnCellEditorChanged( EventArgs e )
    {
      this.RaiseEvent( CellEditorChangedEventKey, e );
    }

    #endregion ICellEditor CellEditor Property

    #region CellEditorManager CellEditorManager Property

    [Description( "The CellEditorManager that will be used to edit the content of the column's cells." )]
    [Category( "Data" )]
    [TypeConverter( "Xceed.Grid.Design.CellEditorManagerTypeConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [MergableProperty( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
    public Xceed.Grid.Editors.CellEditorManager CellEditorManager
    {
      get
      {
        // A stored value wins even when it is null; only an unset entry falls back to
        // DefaultCellEditorManager.
        object value = GetPropertyValue( CellEditorManagerPropertyKey );
        if( value != PropertyNotSetObject )
          return ( (Xceed.Grid.Editors.CellEditorManager) value );

        return DefaultCellEditorManager;
      }
      set
      {
        GridControl grid = this.GridControl;
        if( grid != null )
        {
          grid.VerifyLicense( FeatureID.CellEditorManager );
        }
        else
        {
          //for sub classes, this will verify licence even when outside a GridControl
          Licenser.VerifyLicense( FeatureID.CellEditorManager );
        }

        // Setting goes through the same path as the CellEditor setter, after the license check.
        this.SetCellEditorManager( value );
      }
    }

    protected virtual Xceed.Grid.Editors.CellEditorManager DefaultCellEditorManager
    {
      get
      {
        // The flag is cleared before reading DefaultCellEditor. When the base getter ran, the
        // cached mapping or counted manager is reused instead of being wrapped again. If an
        // override bypassed the base getter, its editor is wrapped in a new manager on every read,
        // and a null editor gives null.
        m_wentInDefaultCellEditor = false;
        ICellEditor defaultEditor = this.DefaultCellEditor;
        if( m_wentInDefaultCellEditor )
          return CachedDefaultCellEditorManager;

        if( defaultEditor == null )
          return null;

        return new Xceed.Grid.Editors.CellEditorManager( defaultEditor );
      }
    }

    public void ResetCellEditorManager()
    {
      // Nothing happens unless a manager was stored; the cached default is released before removal
      // and the grid is invalidated.
      if( this.IsPropertyDefined( CellEditorManagerPropertyKey ) )
      {
        //if we disposed _cachedDefaultCellEditorManager before removing the property, GetValue will return nothing..
        DisposeCachedDefaultCellEditorManagerIfNeeded();

        this.RemovePropertyValue( CellEditorManagerPropertyKey );

        SmartInvalidate( true, true );

        this.OnCellEditorManagerChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeCellEditorManager()
    {
      return ( this.IsPropertyDefined( CellEditorManagerPropertyKey ) );
    }

    [Description( "Raised when the value of the CellEditorManager property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler CellEditorManagerChanged
    {
      add
      {
        this.AddHandler( CellEditorManagerChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( CellEditorManagerChangedEventKey, value );
      }
    }

    protected virtual void OnCellEditorManagerChanged( EventArgs e )
    {
      this.RaiseEvent( CellEditorManagerChangedEventKey, e );
    }

    private void SetCellEditorManager( Xceed.Grid.Editors.CellEditorManager value )
    {
      // Assigning the stored manager again is a no-op.
      if( ( this.IsPropertyDefined( CellEditorManagerPropertyKey ) )
           && ( ( value == ( this.GetPropertyValue( CellEditorManagerPropertyKey ) as Xceed.Grid.Editors.CellEditorManager ) ) ) )
        return;

      // The static DefaultCellEditorManager instance stands for reset rather than a value to
      // store.
      if( value == Xceed.Grid.Editors.CellEditorManager.DefaultCellEditorManager )
      {
        this.ResetCellEditorManager();
        return;
      }

      // Any other value, null included, is stored explicitly, so the getter then returns it
      // instead of the default.
      SetPropertyValue( CellEditorManagerPropertyKey, value );

      // The grid is invalidated only for null or an in-place manager before
      // CellEditorManagerChanged is raised.
      if( ( value == null ) || ( value.InPlace ) )
        this.SmartInvalidate( true, true );

      OnCellEditorManagerChanged( EventArgs.Empty );
    }

    /// <summary>
    /// Keeps _cachedDefaultCellEditorManager in step with the grid and data type on every default
    /// read. Inside a grid, the mapping entry for the data type, or the mapping's default manager,
    /// is cached uncounted. When neither exists, or the column has left its grid, an earlier
    /// mapping entry is dropped.
    /// </summary>
    private void UpdateCachedDefaultCellEditor()
    {
      //Update non-editor-manager-list cache
      GridControl grid = this.GridControl;
      if( grid != null )
      {
        //No need to cache the cell editor if the Column is in a GridControl: we can query the editor manager list now
        Xceed.Grid.Collections.CellEditorManagerDictionary cachedEditorManagerList = grid.CellEditorManagerMapping;

        Xceed.Grid.Editors.CellEditorManager editorManager = null;

        editorManager = cachedEditorManagerList[ m_dataType ];

        if( editorManager == null )
          editorManager = cachedEditorManagerList.DefaultEditorManager;

        if( editorManager != null )
        {
          this.SetCachedDefaultCellEditorManager( editorManager, true );
        }
        else if( CachedDefaultCellEditorManagerFromEditorManagerList )
        {
          DisposeCachedDefaultCellEditorManagerIfNeeded();
        }
      }
      else if( CachedDefaultCellEditorManagerFromEditorManagerList )
      {
        DisposeCachedDefaultCellEditorManagerIfNeeded();
      }

      // Reached when no mapping entry applies, either outside a grid or when the grid maps nothing
      // for this type and has no default manager.
      if( !CachedDefaultCellEditorManagerFromEditorManagerList )
      {
        bool supportsEditorManager = CellEditorManagerCore.SupportsCellEditorManager( this.GridControl );
        Type editorManagerType;

        // The grid's support for CellEditorManager decides which family of default manager types
        // and factories is used.
        if( supportsEditorManager )
        {
          editorManagerType = CellEditorManagerCore.GetDefaultEditorManagerType( m_dataType );
        }
        else
        {
          editorManagerType = CellEditorManagerCore.GetDefaultIEditorManagerType( m_dataType );
        }

        // No default exists for this data type, so a counted manager left from an earlier call is
        // released.
        if( editorManagerType == null )
        {
          //If our current cached CellEditorManager is non-null and not NotUsed, we removed a custom editor: reset to not used
          if( CachedDefaultCellEditorManager != null )
          {
            DisposeCachedDefaultCellEditorManagerIfNeeded();
          }
        }
        //Cache does not contain the default EditorManager: update it
        else if( ( CachedDefaultCellEditorManager == null ) || ( CachedDefaultCellEditorManager.GetType() != editorManagerType ) )
        {
          // Only the type is compared, so an existing counted manager of the right type is kept
          // across calls instead of being recreated each read.
          if( supportsEditorManager )
          {
            Xceed.Grid.Editors.CellEditorManager tempCellEditorManager = CellEditorManagerCore.CreateDefaultCellEditorManager( m_dataType, this.GridControl );
            SetCachedDefaultCellEditorManager( tempCellEditorManager, false );
          }
          else
          {
            Xceed.Grid.Editors.CellEditorManager tempCellEditorManager = CellEditorManagerCore.CreateDefaultICellEditorManager( m_dataType );
            SetCachedDefaultCellEditorManager( tempCellEditorManager, false );
          }
        }
      }
    }

    #endregion CellEditorManager CellEditorManager Property

    #region ICellViewer CellViewer Property

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public ICellViewer CellViewer
    {
      get
      {
        // A stored null is returned as null; only an unset entry falls back to DefaultCellViewer.
        object value = GetPropertyValue( CellViewerPropertyKey );
        if( value != PropertyNotSetObject )
          return ( (ICellViewer) value );

        return DefaultCellViewer;
      }
      set
      {
        // Equality is by reference. The viewer is wrapped in a new CellViewerManager, or null is
        // passed on, and that manager's change event fires before CellViewerChanged.
        if( ( IsPropertyDefined( CellViewerPropertyKey ) )
          && ( GetPropertyValue( CellViewerPropertyKey ) == value ) )
          return;

        this.SetPropertyValue( CellViewerPropertyKey, value );

        //Undocumented feature: when a custom (non-manager-def CellViewerManager-list) ICellViewer is set to a Column, the CellViewerManager is assigned a default CellViewerManager for the specified custom ICellViewer
        if( value == null )
        {
          SetCellViewerManager( null );
        }
        else
        {
          SetCellViewerManager( new Xceed.Grid.Viewers.CellViewerManager( value ) );
        }

        OnCellViewerChanged( EventArgs.Empty );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    protected virtual ICellViewer DefaultCellViewer
    {
      get
      {
        // Refreshes the viewer cache and returns its viewer. There is no flag like the editor
        // path, so DefaultCellViewerManager compares viewers instead.
        UpdateCachedDefaultCellViewer();

        if( CachedDefaultCellViewerManager == null )
          return null;

        return CachedDefaultCellViewerManager.CellViewer;
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    public void ResetCellViewer()
    {
      // As with editors, a stored viewer or any cached default makes the reset count as a change
      // and resets the manager as well.
      bool wasDifferent = false;
      if( this.IsPropertyDefined( CellViewerPropertyKey ) )
      {
        this.RemovePropertyValue( CellViewerPropertyKey );
        wasDifferent = true;
      }
      else if( CachedDefaultCellViewerManager != null )
      {
        wasDifferent = true;
      }

      if( wasDifferent )
      {
        this.ResetCellViewerManager();

        this.OnCellViewerChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeCellViewer()
    {
      return ( this.IsPropertyDefined( CellViewerPropertyKey ) );
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    [Description( "Raised when the value of the CellViewer property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler CellViewerChanged
    {
      add
      {
        this.AddHandler( CellViewerChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( CellViewerChangedEventKey, value );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    protected virtual void OnCellViewerChanged( EventArgs e )
    {
      this.RaiseEvent( CellViewerChangedEventKey, e );
    }

    #endregion ICellViewer CellViewer Property

    #region CellViewerManager CellViewerManager Property

    [Description( "The CellViewerManager that will be used to view the content of the column's cells." )]
    [Category( "Appearance" )]
    [TypeConverter( "Xceed.Grid.Design.CellViewerManagerTypeConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [MergableProperty( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
    public Xceed.Grid.Viewers.CellViewerManager CellViewerManager
    {
      get
      {
        object value = GetPropertyValue( CellViewerManagerPropertyKey );
        if( value != PropertyNotSetObject )
          return ( (Xceed.Grid.Viewers.CellViewerManager) value );

        return DefaultCellViewerManager;
      }
      set
      {
        GridControl grid = this.GridControl;
        if( grid != null )
        {
          grid.VerifyLicense( FeatureID.CellViewerManager );
        }
        else
        {
          //for sub classes, this will verify licence even when outside a GridControl
          Licenser.VerifyLicense( FeatureID.CellViewerManager );
        }

        this.SetCellViewerManager( value );
      }
    }

    protected virtual Xceed.Grid.Viewers.CellViewerManager DefaultCellViewerManager
    {
      // The cached manager is returned when it already holds the default viewer, including when
      // both are null. Otherwise a non-null viewer from an overridden DefaultCellViewer is wrapped
      // in a new manager. Example: an override returning its own viewer while the cache holds the
      // type default yields a fresh wrapper on every read.
      get
      {
        this.UpdateCachedDefaultCellViewer();
        ICellViewer defaultViewer = this.DefaultCellViewer;

        if( ( CachedDefaultCellViewerManager == null ) && ( defaultViewer == null ) )
          return CachedDefaultCellViewerManager;

        //Do not create a new viewer manager if CachedDefaultCellViewerManager has the same viewer
        if( CachedDefaultCellViewerManager != null && ( CachedDefaultCellViewerManager.CellViewer == defaultViewer ) )
          return CachedDefaultCellViewerManager;

        if( defaultViewer == null )
          return null;

        return new Xceed.Grid.Viewers.CellViewerManager( defaultViewer );
      }
    }

    public void ResetCellViewerManager()
    {
      // The stored manager's control is taken off its parent control before the value is dropped.
      // The cached default is then released and the property removed, followed by invalidation and
      // the change event.
      if( this.IsPropertyDefined( CellViewerManagerPropertyKey ) )
      {
        //The alternative would be to hook up CellViewerManager_Disposed
        Xceed.Grid.Viewers.CellViewerManager cachedCellViewerManager = this.GetPropertyValue( CellViewerManagerPropertyKey ) as Xceed.Grid.Viewers.CellViewerManager;
        if( cachedCellViewerManager != null && cachedCellViewerManager.Control != null )
          cachedCellViewerManager.Control.Parent = null;

        //if we disposed _cachedDefaultCellViewerManager before removing the property, GetValue will return nothing..
        DisposeCachedDefaultCellViewerManagerIfNeeded();

        this.RemovePropertyValue( CellViewerManagerPropertyKey );

        SmartInvalidate( true, true );

        this.OnCellViewerManagerChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeCellViewerManager()
    {
      return ( this.IsPropertyDefined( CellViewerManagerPropertyKey ) );
    }

    [Description( "Raised when the value of the CellViewerManager property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler CellViewerManagerChanged
    {
      add
      {
        this.AddHandler( CellViewerManagerChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( CellViewerManagerChangedEventKey, value );
      }
    }

    protected virtual void OnCellViewerManagerChanged( EventArgs e )
    {
      this.RaiseEvent( CellViewerManagerChangedEventKey, e );
    }

    private void SetCellViewerManager( Xceed.Grid.Viewers.CellViewerManager value )
    {
      // Unlike the editor version, replacing a stored viewer manager first takes the old manager's
      // control off its parent. Assigning the same manager returns before that happens.
      if( this.IsPropertyDefined( CellViewerManagerPropertyKey ) )
      {
        object currentCellViewerManager = this.GetPropertyValue( CellViewerManagerPropertyKey );
        if( value == currentCellViewerManager )
          return;

        Xceed.Grid.Viewers.CellViewerManager cachedCellViewerManager = currentCellViewerManager as Xceed.Grid.Viewers.CellViewerManager;
        if( cachedCellViewerManager != null && cachedCellViewerManager.Control != null )
          cachedCellViewerManager.Control.Parent = null;
      }

      // The static DefaultCellViewerManager instance stands for reset, as on the editor side.
      if( value == Xceed.Grid.Viewers.CellViewerManager.DefaultCellViewerManager )
      {
        this.ResetCellViewerManager();
        return;
      }

      this.SetPropertyValue( CellViewerManagerPropertyKey, value );

      // Invalidation always runs here, not only for null or in-place managers as on the editor
      // side.
      SmartInvalidate( true, true );

      this.OnCellViewerManagerChanged( EventArgs.Empty );
    }

    /// <summary>
    /// Mirrors UpdateCachedDefaultCellEditor. Grid mapping entries for the data type, or the
    /// mapping's default viewer manager, are cached uncounted. Otherwise a counted default of the
    /// right type is created when the cache is missing or holds another type.
    /// </summary>
    private void UpdateCachedDefaultCellViewer()
    {
      //Update non-viewer-manager-list cache

      GridControl grid = this.GridControl;
      if( grid != null )
      {
        //No need to cache the cell viewer if the Column is in a GridControl: we can query the viewer manager now
        Xceed.Grid.Collections.CellViewerManagerDictionary cachedViewerManagerList = grid.CellViewerManagerMapping;

        Xceed.Grid.Viewers.CellViewerManager viewerManager = null;
                
        viewerManager = cachedViewerManagerList[ m_dataType ];

        if( viewerManager == null ) 
          viewerManager = cachedViewerManagerList.DefaultViewerManager;

        if( viewerManager != null )
        {
          this.SetCachedDefaultCellViewerManager( viewerManager, true );
        }
        else if( CachedDefaultCellViewerManagerFromViewerManagerList )
        {
          DisposeCachedDefaultCellViewerManagerIfNeeded();
        }
      }
      else if( CachedDefaultCellViewerManagerFromViewerManagerList )
      {
        DisposeCachedDefaultCellViewerManagerIfNeeded();
      }

      if( !CachedDefaultCellViewerManagerFromViewerManagerList )
      {
        // The grid's support for CellViewerManager selects between the two families of default
        // viewer factories.
        bool useBCL = CellViewerManagerCore.SupportsCellViewerManager( this.GridControl );
        Type viewerManagerType;

        if( useBCL )
        {
          viewerManagerType = CellViewerManagerCore.GetDefaultViewerManagerType( m_dataType );
        }
        else
        {
          viewerManagerType = CellViewerManagerCore.GetDefaultIViewerManagerType( m_dataType );
        }

        // No default viewer manager type for this data type: any counted manager from an earlier
        // call is released.
        if( viewerManagerType == null )
        {
          //If our current cached CellViewerManager is non-null and not NotUsed, we removed a custom viewer: reset to not used
          if( ( CachedDefaultCellViewerManager != null ) )
          {
            DisposeCachedDefaultCellViewerManagerIfNeeded();
          }
        }
        //Cache does not contain the default ViewerManager: update it
        else if( ( CachedDefaultCellViewerManager == null ) || ( CachedDefaultCellViewerManager.GetType() != viewerManagerType ) )
        {
          if( useBCL )
          {
            SetCachedDefaultCellViewerManager( CellViewerManagerCore.CreateDefaultCellViewerManager( m_dataType, this.GridControl ), false );
          }
          else
          {
            SetCachedDefaultCellViewerManager( CellViewerManagerCore.CreateDefaultICellViewerManager( m_dataType ), false );
          }
        }
      }
    }

    #endregion CellViewerManager CellViewerManager Property

    #region NullValue Property

    [Description( "The null (Nothing in Visual Basic) value of the column." )]
    [Category( "Behavior" )]
    [ApplyToDesigner( false )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public object NullValue
    {
      get
      {
        object value = GetPropertyValue( NullValuePropertyKey );
        if( value != PropertyNotSetObject )
          return value;

        return DefaultNullValue;
      }
      set
      {
        // object.Equals treats two nulls as equal and otherwise calls Equals, so a boxed 0
        // replacing a boxed 0 counts as unchanged.
        if( ( IsPropertyDefined( NullValuePropertyKey ) )
          && ( object.Equals( value, GetPropertyValue( NullValuePropertyKey ) ) ) )
          return;

        SetPropertyValue( NullValuePropertyKey, value );

        //The CellEditor might not use the NullValue
        SmartInvalidate( false, true );

        OnNullValueChanged( EventArgs.Empty );
      }
    }

    protected virtual object DefaultNullValue
    {
      get
      {
        return null;
      }
    }

    public void ResetNullValue()
    {
      if( this.IsPropertyDefined( NullValuePropertyKey ) )
      {
        this.RemovePropertyValue( NullValuePropertyKey );

        //The CellEditor might not use the NullValue
        SmartInvalidate( false, true );

        OnNullValueChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeNullValue()
    {
      return ( this.IsPropertyDefined( NullValuePropertyKey ) );
    }

    [Description( "Raised when the value of the NullValue property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler NullValueChanged
    {
      add
      {
        this.AddHandler( NullValueChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( NullValueChangedEventKey, value );
      }
    }

    protected virtual void OnNullValueChanged( EventArgs e )
    {
      this.RaiseEvent( NullValueChangedEventKey, e );
    }

    #endregion NullValue Property

    #region NullText Property

    [Description( "The text that is displayed when the cell contains a null reference." )]
    [Category( "Appearance" )]
    [AmbientValue( null )]
    [Localizable( true )]
    [ApplyToDesigner( false )]
    public string NullText
    {
      get
      {
        object value = GetPropertyValue( NullTextPropertyKey );
        if( value != PropertyNotSetObject )
          return ( (string) value );

        return DefaultNullText;
      }
      set
      {
        // Null is the ambient value: assigning it removes the stored text, so the empty
        // DefaultNullText applies again.
        if( value == null )
        {
          this.ResetNullText();
          return;
        }

        if( ( IsPropertyDefined( NullTextPropertyKey ) )
          && ( value.Equals( GetPropertyValue( NullTextPropertyKey ) ) ) )
          return;

        SetPropertyValue( NullTextPropertyKey, value );

        //The CellEditor might not use the NullText
        SmartInvalidate( false, true );

        OnNullTextChanged( EventArgs.Empty );
      }
    }

    protected virtual string DefaultNullText
    {
      get
      {
        return string.Empty;
      }
    }

    public void ResetNullText()
    {
      if( IsPropertyDefined( NullTextPropertyKey ) )
      {
        RemovePropertyValue( NullTextPropertyKey );

        //The CellEditor might not use the NullText
        SmartInvalidate( false, true );

        OnNullTextChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeNullText()
    {
      return ( IsPropertyDefined( NullTextPropertyKey ) );
    }

    [Description( "Raised when the value of the NullText property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler NullTextChanged
    {
      add
      {
        AddHandler( NullTextChangedEventKey, value );
      }
      remove
      {
        RemoveHandler( NullTextChangedEventKey, value );
      }
    }

    protected virtual void OnNullTextChanged( EventArgs e )
    {
      RaiseEvent( NullTextChangedEventKey, e );
    }

    #endregion NullText Property

    #region SortDirection Property

    [Description( "Indicates the direction in which the column is sorted." )]
    [Category( "Data" )]
    [ApplyToDesigner( true )]
    public SortDirection SortDirection
    {
      get
      {
        object value = GetPropertyValue( SortDirectionPropertyKey );
        if( value != PropertyNotSetObject )
          return ( (SortDirection) value );

        return DefaultSortDirection;
      }
      set
      {
        // An unchanged stored direction is skipped; otherwise SetSortDirection also updates the
        // grid's sorted column list.
        if( ( IsPropertyDefined( SortDirectionPropertyKey ) )
          && ( value.Equals( GetPropertyValue( SortDirectionPropertyKey ) ) ) )
          return;

        SetSortDirection( value, true );
      }
    }

    protected virtual SortDirection DefaultSortDirection
    {
      get
      {
        return SortDirection.None;
      }
    }

    public void ResetSortDirection()
    {
      // The default direction goes through SetSortDirection so the column leaves SortedColumns and
      // rows are resorted. The stored value is removed afterwards, so the property reads its
      // default and is no longer serialized.
      if( IsPropertyDefined( SortDirectionPropertyKey ) )
      {
        // D5370 - Now use SetSortDirection from ResetSortDirection()
        SetSortDirection( DefaultSortDirection, true );

        RemovePropertyValue( SortDirectionPropertyKey );
      }
    }

    private bool ShouldSerializeSortDirection()
    {
      return ( IsPropertyDefined( SortDirectionPropertyKey ) );
    }

    [Description( "Raised when the value of the SortDirection property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler SortDirectionChanged
    {
      add
      {
        AddHandler( SortDirectionChangedEventKey, value );
      }
      remove
      {
        RemoveHandler( SortDirectionChangedEventKey, value );
      }
    }

    protected virtual void OnSortDirectionChanged( EventArgs e )
    {
      RaiseEvent( SortDirectionChangedEventKey, e );
    }

    /// <summary>
    /// With adjustSortedColumnList and a parent grid, the grid's SortedColumns list is updated
    /// first: an unsorted column is added for Ascending or Descending, and a sorted one is removed
    /// for None. After such a list change, the method returns without storing the value or raising
    /// the event here. In every other case the direction is stored, and rows are resorted and the
    /// matching group level updated only when the direction changed.
    /// </summary>
    internal void SetSortDirection( SortDirection sortDirection, bool adjustSortedColumnList )
    {
      // D5370 - Don't repeat the operations, we know the list is already sorted.
      bool execSortDirectionFinishedCode = false;

      if( ( adjustSortedColumnList ) && ( this.ParentGrid != null ) )
      {
        if( this.ParentGrid.SortedColumns.IndexOf( this ) == -1 )
        {
          switch( sortDirection )
          {
            case SortDirection.None:
              //Nothing to do
              break;
            // The bool passed to Add is true for ascending and false for descending.
            case SortDirection.Ascending:
              this.ParentGrid.SortedColumns.Add( this, true );
              execSortDirectionFinishedCode = true;
              break;
            case SortDirection.Descending:
              this.ParentGrid.SortedColumns.Add( this, false );
              execSortDirectionFinishedCode = true;
              break;
            default:
              throw new GridInternalException( "An unexpected value was passed as the SortDirection parameter : " + sortDirection.ToString() + "." );
          }
        }
        else
        {
          // Already in the list: switching between Ascending and Descending leaves the list alone
          // and continues to store the new direction and resort.
          switch( sortDirection )
          {
            case SortDirection.None:
              this.ParentGrid.SortedColumns.Remove( this );
              execSortDirectionFinishedCode = true;
              break;
            case SortDirection.Ascending:
            case SortDirection.Descending:
              //Nothing to do but wait
              break;
            default:
              throw new GridInternalException( "An unexpected value was passed as the SortDirection parameter : " + sortDirection.ToString() + "." );
          }
        }
      }

      if( execSortDirectionFinishedCode )
        return;

      // The previous state is captured so a failure while resorting, updating the group level or
      // running handlers can restore it.
      bool hasSortDirection = IsPropertyDefined( SortDirectionPropertyKey );
      SortDirection oldSortDirection = this.SortDirection;

      SetPropertyValue( SortDirectionPropertyKey, sortDirection );

      try
      {
        if( oldSortDirection != sortDirection )
        {
          DetailGrid grid = this.ParentGrid;

          if( grid != null )
          {
            grid.ResortDataRows();

            // A group level grouping by this field name takes the same direction.
            GroupLevel gl = this.FindGroupLevel( this.FieldName );
            if( gl != null )
            {
              gl.SortDirection = sortDirection;
            }
          }
        }

        OnSortDirectionChanged( EventArgs.Empty );
      }
      catch
      {
        // Restores the old stored value if there was one, otherwise removes the entry so the
        // property reads as unset again.
        if( hasSortDirection )
          SetPropertyValue( SortDirectionPropertyKey, oldSortDirection );
        else
          RemovePropertyValue( SortDirectionPropertyKey );

        throw; // No need to OnSortDirectionChanged, the original code failed
      }
    }

    #endregion SortDirection Property

    #region FieldName Property

    [Description( "The field name of the column." )]
    [Category( "Data" )]
    public string FieldName
    {
      get
      {
        return m_fieldName;
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public void SetFieldName( string value )
    {
      // Inside a grid the name must not belong to another column, and the list's name lookup is
      // updated before the field changes. Outside a grid the name is stored without checks, null
      // or empty included.
      if( this.ParentGrid != null )
      {
        Xceed.Grid.Collections.ColumnList columns = this.ParentGrid.Columns;
        int columnIndex = columns.IndexOf( value );

        if( ( columnIndex >= 0 ) && ( this.ParentGrid.Columns[ columnIndex ] != this ) )
          throw new ArgumentException( "FieldName must be unique within a grid." );

        columns.UpdateColumnName( this, value );
      }

      m_fieldName = value;
    }

    #endregion FieldName Property

    #region Title Property

    [Description( "The title of the column." )]
    [Category( "Appearance" )]
    [AmbientValue( null )]
    [Localizable( true )]
    [ApplyToDesigner( true )]
    public string Title
    {
      get
      {
        object value = GetPropertyValue( TitlePropertyKey );
        if( value != PropertyNotSetObject )
          return ( (string) value );

        return DefaultTitle;
      }
      set
      {
        if( value == null )
        {
          ResetTitle();
          return;
        }

        if( ( IsPropertyDefined( TitlePropertyKey ) )
          && ( value.Equals( GetPropertyValue( TitlePropertyKey ) ) ) )
          return;

        SetPropertyValue( TitlePropertyKey, value );

        //The CellEditor might not use the Title
        SmartInvalidate( false, true );

        OnTitleChanged( EventArgs.Empty );
      }
    }

    protected virtual string DefaultTitle
    {
      get
      {
        // An unset title shows the field name and follows later renames.
        return FieldName;
      }
    }

    public void ResetTitle()
    {
      if( IsPropertyDefined( TitlePropertyKey ) )
      {
        RemovePropertyValue( TitlePropertyKey );

        //The CellEditor might not use the Title
        SmartInvalidate( false, true );

        OnTitleChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeTitle()
    {
      return ( IsPropertyDefined( TitlePropertyKey ) );
    }

    [Description( "Raised when the value of the Title property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler TitleChanged
    {
      add
      {
        AddHandler( TitleChangedEventKey, value );
      }
      remove
      {
        RemoveHandler( TitleChangedEventKey, value );
      }
    }

    protected virtual void OnTitleChanged( EventArgs e )
    {
      RaiseEvent( TitleChangedEventKey, e );
    }

    #endregion Title Property

    #region Width Property

    [Description( "The width of the column in pixels." )]
    [Category( "Appearance" )]
    [AmbientValue( Int32.MinValue )]
    [Localizable( true )]
    [ApplyToDesigner( true )]
    public int Width
    {
      get
      {
        object value = GetPropertyValue( WidthPropertyKey );
        if( value != PropertyNotSetObject )
          return ( (int) value );

        return DefaultWidth;
      }
      set
      {
        // Int32.MinValue is the ambient marker and resets the width instead of being stored.
        if( value == Int32.MinValue )
        {
          ResetWidth();
          return;
        }

        if( ( IsPropertyDefined( WidthPropertyKey ) )
          && ( value.Equals( GetPropertyValue( WidthPropertyKey ) ) ) )
          return;

        // The value must lie between MinWidth and MaxWidth, where a MaxWidth of -1 means no upper
        // limit. Example: with MinWidth 20 and MaxWidth -1, 15 throws and 5000 is accepted; with
        // MaxWidth 300, 5000 throws.
        int minWidth = MinWidth;
        int maxWidth = MaxWidth;

        if( ( value < minWidth )
          || ( ( maxWidth != -1 ) && ( value > maxWidth ) ) )
          throw new ArgumentOutOfRangeException( "Width", value, "The width of the column must be greater than or equal to MinWidth and less than or equal to MaxWidth." );

        SetPropertyValue( WidthPropertyKey, value );

        // The parent grid recomputes its rectangles after the new width is stored, before
        // WidthChanged is raised.
        DetailGrid containingGrid = this.ParentGrid;
        if( containingGrid != null )
          containingGrid.UpdateRectangles();

        OnWidthChanged( EventArgs.Empty );
      }
    }

    protected virtual int DefaultWidth
    {
      get
      {
        return 100;
      }
    }

    /// <summary>
    /// Restores DefaultWidth (100) and recomputes the parent grid's rectangles when a width was
    /// stored.
    /// </summary>
    public void ResetWidth()
    {
      if( IsPropertyDefined( WidthPropertyKey ) )
      {
        RemovePropertyValue( WidthPropertyKey );

        DetailGrid containingGrid = this.ParentGrid;
        if( containingGrid != null )
          containingGrid.UpdateRectangles();

        OnWidthChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeWidth()
    {
      return ( IsPropertyDefined( WidthPropertyKey ) );
    }

    [Description( "Raised when the value of the Width property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler WidthChanged
    {
      add
      {
        AddHandler( WidthChangedEventKey, value );
      }
      remove
      {
        RemoveHandler( WidthChangedEventKey, value );
      }
    }

    protected virtual void OnWidthChanged( EventArgs e )
    {
      RaiseEvent( WidthChangedEventKey, e );
    }

    #endregion Width Property

    #region MinWidth Property

    [Description( "The minimum width of the column, in pixels." )]
    [Category( "Behavior" )]
    [RefreshProperties( RefreshProperties.All )]
    [AmbientValue( Int32.MinValue )]
    [Localizable( true )]
    [ApplyToDesigner( true )]
    public int MinWidth
    {
      get
      {
        object value = GetPropertyValue( MinWidthPropertyKey );
        if( value != PropertyNotSetObject )
          return ( (int) value );

        return DefaultMinWidth;
      }
      set
      {
        if( value == Int32.MinValue )
        {
          ResetMinWidth();
          return;
        }

        if( ( IsPropertyDefined( MinWidthPropertyKey ) )
          && ( value.Equals( GetPropertyValue( MinWidthPropertyKey ) ) ) )
          return;

        // Negative values throw; Int32.MinValue never reaches this test since it resets.
        if( value < 0 )
          throw new ArgumentOutOfRangeException( "MinWidth", value, "The value of the MinWidth property cannot be less than 0." );

        SetPropertyValue( MinWidthPropertyKey, value );

        // MaxWidth is raised before Width so the Width setter's range check passes. Example:
        // MinWidth 150 with MaxWidth 120 and Width 100 sets MaxWidth to 150, then Width to 150.
        // With Width first, 150 would exceed MaxWidth 120 and throw.
        int newMinWidth = this.MinWidth;
        int currentMaxWidth = this.MaxWidth;

        if( ( currentMaxWidth != -1 ) && ( newMinWidth > currentMaxWidth ) )
          this.MaxWidth = newMinWidth;

        if( newMinWidth > this.Width )
          this.Width = newMinWidth;

        OnMinWidthChanged( EventArgs.Empty );
      }
    }

    protected virtual int DefaultMinWidth
    {
      get
      {
        return 0;
      }
    }

    public void ResetMinWidth()
    {
      if( IsPropertyDefined( MinWidthPropertyKey ) )
      {
        RemovePropertyValue( MinWidthPropertyKey );

        // With DefaultMinWidth at 0, neither adjustment triggers unless a subclass raises the
        // default.
        int newMinWidth = this.MinWidth;
        int currentMaxWidth = this.MaxWidth;

        if( ( currentMaxWidth != -1 ) && ( newMinWidth > currentMaxWidth ) )
          this.MaxWidth = newMinWidth;

        if( newMinWidth > this.Width )
          this.Width = newMinWidth;

        OnMinWidthChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeMinWidth()
    {
      return ( IsPropertyDefined( MinWidthPropertyKey ) );
    }

    [Description( "Raised when the value of the MinWidth property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler MinWidthChanged
    {
      add
      {
        AddHandler( MinWidthChangedEventKey, value );
      }
      remove
      {
        RemoveHandler( MinWidthChangedEventKey, value );
      }
    }

    protected virtual void OnMinWidthChanged( EventArgs e )
    {
      RaiseEvent( MinWidthChangedEventKey, e );
    }

    #endregion MinWidth Property

    #region MaxWidth Property

    [Description( "The maximum width of the column, in pixels." )]
    [Category( "Behavior" )]
    [RefreshProperties( RefreshProperties.All )]
    [AmbientValue( Int32.MinValue )]
    [Localizable( true )]
    [ApplyToDesigner( true )]
    public int MaxWidth
    {
      get
      {
        object value = GetPropertyValue( MaxWidthPropertyKey );
        if( value != PropertyNotSetObject )
          return ( (int) value );

        return DefaultMaxWidth;
      }
      set
      {
        if( value == Int32.MinValue )
        {
          ResetMaxWidth();
          return;
        }

        if( ( IsPropertyDefined( MaxWidthPropertyKey ) )
          && ( value.Equals( GetPropertyValue( MaxWidthPropertyKey ) ) ) )
          return;

        // -1 means unlimited and any value below it throws.
        if( value < -1 )
          throw new ArgumentOutOfRangeException( "MaxWidth", value, "The value of the MaxWidth property cannot be less than -1." );

        SetPropertyValue( MaxWidthPropertyKey, value );

        // MinWidth is lowered before Width is clamped, so the Width assignment passes its own
        // range check. Example: MaxWidth 50 with MinWidth 80 and Width 100 sets MinWidth to 50,
        // then Width to 50.
        int currentMinWidth = this.MinWidth;
        int newMaxWidth = this.MaxWidth;

        if( newMaxWidth != -1 )
        {
          if( newMaxWidth < currentMinWidth )
            this.MinWidth = newMaxWidth;

          if( this.Width > newMaxWidth )
            this.Width = newMaxWidth;
        }

        OnMaxWidthChanged( EventArgs.Empty );
      }
    }

    protected virtual int DefaultMaxWidth
    {
      get
      {
        return -1;
      }
    }

    public void ResetMaxWidth()
    {
      if( IsPropertyDefined( MaxWidthPropertyKey ) )
      {
        RemovePropertyValue( MaxWidthPropertyKey );

        int currentMinWidth = this.MinWidth;
        // Resetting to the default of -1 skips both adjustments, since there is no upper limit.
        int newMaxWidth = this.MaxWidth;

        if( newMaxWidth != -1 )
        {
          if( newMaxWidth < currentMinWidth )
            this.MinWidth = newMaxWidth;

          if( this.Width > newMaxWidth )
            this.Width = newMaxWidth;
        }

        OnMaxWidthChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeMaxWidth()
    {
      return ( IsPropertyDefined( MaxWidthPropertyKey ) );
    }

    [Description( "Raised when the value of the MaxWidth property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler MaxWidthChanged
    {
      add
      {
        AddHandler( MaxWidthChangedEventKey, value );
      }
      remove
      {
        RemoveHandler( MaxWidthChangedEventKey, value );
      }
    }

    protected virtual void OnMaxWidthChanged( EventArgs e )
    {
      RaiseEvent( MaxWidthChangedEventKey, e );
    }

    #endregion MaxWidth Property

    #region Index Property

    [Browsable( false )]
    public int Index
    {
      get
      {
        // Assigned by the containing list through SetIndex; -1 until then.
        return m_index;
      }
    }

    #endregion Index Property

    #region VisibleIndex Property

    [Description( "The visible position of the column." )]
    [Category( "Appearance" )]
    [MergableProperty( false )]
    [Localizable( true )]
    [ApplyToDesigner( true )]
    public int VisibleIndex
    {
      get
      {
        return m_visibleIndex;
      }
      set
      {
        // A plain field defaulting to Int32.MaxValue rather than a table entry. Each change is
        // reported to the containing list before VisibleIndexChanged is raised.
        if( value == m_visibleIndex )
          return;

        m_visibleIndex = value;

        if( m_containingList != null )
          m_containingList.ColumnDisplayPositionChanged( this );

        OnVisibleIndexChanged( EventArgs.Empty );
      }
    }

    [Description( "Raised when the value of the VisibleIndex property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler VisibleIndexChanged
    {
      add
      {
        AddHandler( VisibleIndexChangedEventKey, value );
      }
      remove
      {
        RemoveHandler( VisibleIndexChangedEventKey, value );
      }
    }

    protected virtual void OnVisibleIndexChanged( EventArgs e )
    {
      RaiseEvent( VisibleIndexChangedEventKey, e );
    }

    #endregion VisibleIndex Property

    #region SortIndex Property

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public int SortIndex
    {
      get
      {
        // Computed on each read from the parent grid's SortedColumns; -1 outside a grid.
        DetailGrid grid = this.ParentGrid;
        if( grid != null )
          return grid.SortedColumns.IndexOf( this );

        return -1;
      }
    }

    #endregion SortIndex Property

    #region DataComparer Property

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public IComparer DataComparer
    {
      get
      {
        object value = GetPropertyValue( DataComparerPropertyKey );
        if( value != PropertyNotSetObject )
          return ( (IComparer) value );

        return DefaultDataComparer;
      }
      set
      {
        // Comparers are compared by reference, and the earlier state is captured for rollback.
        bool original = this.IsPropertyDefined( DataComparerPropertyKey );
        IComparer originalvalue = this.GetPropertyValue( DataComparerPropertyKey ) as IComparer;

        if( ( original )
          && ( originalvalue == value ) )
          return;

        SetPropertyValue( DataComparerPropertyKey, value );

        // Rows are resorted only when the column is sorted and in a grid. If resorting throws, the
        // previous comparer, or its absence, is restored and the exception propagates without
        // DataComparerChanged.
        if( this.SortDirection != SortDirection.None )
        {
          DetailGrid grid = this.ParentGrid;
          if( grid != null )
          {
            try
            {
              grid.ResortDataRows();
            }
            catch
            {
              if( original )
                this.SetPropertyValue( DataComparerPropertyKey, originalvalue );
              else
                this.RemovePropertyValue( DataComparerPropertyKey );
              throw;
            }
          }
        }

        OnDataComparerChanged( EventArgs.Empty );
      }
    }

    protected virtual IComparer DefaultDataComparer
    {
      get
      {
        return null;
      }
    }

    public void ResetDataComparer()
    {
      if( IsPropertyDefined( DataComparerPropertyKey ) )
      {
        IComparer originalvalue = this.GetPropertyValue( DataComparerPropertyKey ) as IComparer;

        RemovePropertyValue( DataComparerPropertyKey );

        if( this.SortDirection != SortDirection.None )
        {
          DetailGrid grid = this.ParentGrid;
          if( grid != null )
          {
            try
            {
              grid.ResortDataRows();
            }
            catch
            {
              // On a failed resort the removed comparer is stored back before rethrowing.
              this.SetPropertyValue( DataComparerPropertyKey, originalvalue );
              throw;
            }
          }
        }

        OnDataComparerChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeDataComparer()
    {
      return ( this.IsPropertyDefined( DataComparerPropertyKey ) );
    }

    [Description( "Raised when the value of the DataComparer property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler DataComparerChanged
    {
      add
      {
        AddHandler( DataComparerChangedEventKey, value );
      }
      remove
      {
        RemoveHandler( DataComparerChangedEventKey, value );
      }
    }

    protected virtual void OnDataComparerChanged( EventArgs e )
    {
      RaiseEvent( DataComparerChangedEventKey, e );
    }

    #endregion DataComparer Property

    #region FormatSpecifier Property

    [Description( "The format that will be used to display data, in the column's cells." )]
    [Category( "Appearance" )]
    [TypeConverter( "Xceed.Grid.Design.FormatSpecifierConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [AmbientValue( null )]
    [Localizable( true )]
    [ApplyToDesigner( false )]
    public string FormatSpecifier
    {
      get
      {
        object value = GetPropertyValue( FormatSpecifierPropertyKey );
        if( value != PropertyNotSetObject )
          return ( (string) value );

        return DefaultFormatSpecifier;
      }
      set
      {
        // Null is the ambient value and removes the stored format, so the empty
        // DefaultFormatSpecifier applies.
        if( value == null )
        {
          ResetFormatSpecifier();
          return;
        }

        if( ( IsPropertyDefined( FormatSpecifierPropertyKey ) )
          && ( value.Equals( GetPropertyValue( FormatSpecifierPropertyKey ) ) ) )
          return;

        SetPropertyValue( FormatSpecifierPropertyKey, value );

        //The CellEditor might not use the FormatSpecifier
        SmartInvalidate( false, true );

        OnFormatSpecifierChanged( EventArgs.Empty );
      }
    }

    protected virtual string DefaultFormatSpecifier
    {
      get
      {
        return string.Empty;
      }
    }

    public void ResetFormatSpecifier()
    {
      if( IsPropertyDefined( FormatSpecifierPropertyKey ) )
      {
        RemovePropertyValue( FormatSpecifierPropertyKey );

        //The CellEditor might not use the FormatSpecifier
        SmartInvalidate( false, true );

        OnFormatSpecifierChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeFormatSpecifier()
    {
      return ( IsPropertyDefined( FormatSpecifierPropertyKey ) );
    }

    [Description( "Raised when the value of the FormatSpecifier property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler FormatSpecifierChanged
    {
      add
      {
        AddHandler( FormatSpecifierChangedEventKey, value );
      }
      remove
      {
        RemoveHandler( FormatSpecifierChangedEventKey, value );
      }
    }

    protected virtual void OnFormatSpecifierChanged( EventArgs e )
    {
      RaiseEvent( FormatSpecifierChangedEventKey, e );
    }

    #endregion FormatSpecifier Property

    #region FormatProvider Property

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public IFormatProvider FormatProvider
    {
      get
      {
        object value = GetPropertyValue( FormatProviderPropertyKey );
        if( value != PropertyNotSetObject )
          return ( (IFormatProvider) value );

        return DefaultFormatProvider;
      }
      set
      {
        // Compared by reference; the new provider triggers the same display-only invalidation as
        // FormatSpecifier.
        if( ( IsPropertyDefined( FormatProviderPropertyKey ) )
          && ( GetPropertyValue( FormatProviderPropertyKey ) == value ) )
          return;

        SetPropertyValue( FormatProviderPropertyKey, value );

        //The CellEditor might not use the FormatProvider
        SmartInvalidate( false, true );

        OnFormatProviderChanged( EventArgs.Empty );
      }
    }

    protected virtual IFormatProvider DefaultFormatProvider
    {
      get
      {
        return null;
      }
    }

    public void ResetFormatProvider()
    {
      if( IsPropertyDefined( FormatProviderPropertyKey ) )
      {
        RemovePropertyValue( FormatProviderPropertyKey );

        //The CellEditor might not use the FormatProvider
        SmartInvalidate( false, true );

        OnFormatProviderChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeFormatProvider()
    {
      return ( IsPropertyDefined( FormatProviderPropertyKey ) );
    }

    [Description( "Raised when the value of the FormatProvider property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler FormatProviderChanged
    {
      add
      {
        AddHandler( FormatProviderChangedEventKey, value );
      }
      remove
      {
        RemoveHandler( FormatProviderChangedEventKey, value );
      }
    }

    protected virtual void OnFormatProviderChanged( EventArgs e )
    {
      RaiseEvent( FormatProviderChangedEventKey, e );
    }

    #endregion FormatProvider Property

    #region ReportStyle Property

    [Description( "The report style of the column." )]
    [Category( "Appearance" )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    public new ColumnReportStyle ReportStyle
    {
      get
      {
        // The inherited style is created through CreateReportStyle, so the cast always meets a
        // ColumnReportStyle unless a subclass overrides that method.
        return (ColumnReportStyle) base.ReportStyle;
      }
    }

    internal override Xceed.Grid.Reporting.GridElementReportStyle CreateReportStyle()
    {
      return new Xceed.Grid.Reporting.ColumnReportStyle( this );
    }

    #endregion ReportStyle Property

    #region DataType Property

    [Description( "The data type of the column." )]
    [Category( "Data" )]
    public System.Type DataType
    {
      get
      {
        return m_dataType;
      }
    }

    /// <summary>
    /// Stores the type with no notification. Defaults such as visibility, read-only state, sorting
    /// and the cached editor and viewer pick it up on their next read.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public void SetDataType( System.Type value )
    {
      m_dataType = value;
    }

    #endregion DataType Property

    #region ParentGrid Property

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public sealed override DetailGrid ParentGrid
    {
      get
      {
        // The parent grid always comes through the containing list; a column outside a list has
        // none.
        if( m_containingList == null )
          return null;

        return m_containingList.ParentGrid;
      }
    }

    #endregion ParentGrid Property

    #region DisplayableIndex Property

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Description( "The displayable index of the column." )]
    public int DisplayableIndex
    {
      get
      {
        // Fixed columns are painted first, so a scrolling column's index is offset by the number
        // of paintable fixed columns. Example: with 2 fixed columns, a scrolling column at paint
        // index 3 has displayable index 5. -1 means not painted or not in a list.
        if( ( m_paintIndex == -1 )
         || ( m_containingList == null ) )
          return -1;

        if( Fixed )
          return m_paintIndex;

        return ( m_containingList.PaintableFixedColumnCount + m_paintIndex );
      }
    }

    #endregion DisplayableIndex Property

    #region IsFirstDisplayable Property

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Description( "Value indicating whether the first column is displayable." )]
    public bool IsFirstDisplayable
    {
      get
      {
        // Paint indexes restart at 0 in both the fixed and scrolling groups, so the first column
        // of either group reports true.
        return ( m_paintIndex == 0 );
      }
    }

    #endregion IsFirstDisplayable Property

    #region IsLastDisplayable Property

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Description( "Value indicating whether the last column is displayable." )]
    public bool IsLastDisplayable
    {
      get
      {
        // Compared with the count of the column's own group: with 4 paintable scrolling columns,
        // only paint index 3 is last.
        if( ( m_paintIndex != -1 ) && ( m_containingList != null ) )
        {
          int colCount = Fixed ? m_containingList.PaintableFixedColumnCount : m_containingList.PaintableScrollingColumnCount;

          if( m_paintIndex == colCount - 1 )
            return true;
        }

        return false;
      }
    }

    #endregion IsLastDisplayable Property

    #region VisibleNonAmbient Property

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Description( "Indicates if the Column is visible but without using ambient values." )]
    public bool VisibleNonAmbient
    {
      get
      {
        // Reads the column's own visibility, ignoring values inherited from the grid.
        return MySelfVisible;
      }
    }

    #endregion Property : VisibleNonAmbient

    #region "DefaultXXX" Properties

    protected override bool DefaultVisible
    {
      get
      {
        // List-typed columns are hidden by default, except byte[] columns, which stay visible; a
        // null type is visible.
        if( m_dataType != null && Column.IListType.IsAssignableFrom( m_dataType ) )
        {
          if( Column.ByteArrayType.IsAssignableFrom( m_dataType ) )
            return true;

          return false;
        }

        return true;
      }
    }

    protected override bool DefaultReadOnly
    {
      get
      {
        // Every IList data type, byte[] included, is read-only by default.
        if( m_dataType != null && Column.IListType.IsAssignableFrom( m_dataType ) )
          return true;

        return false;
      }
    }

    #endregion "DefaultXXX" Properties

    #region IsReadOnlyAmbient Property

    [Browsable( false )]
    public override bool IsReadOnlyAmbient
    {
      get
      {
        // List-typed columns never report ambient read-only, even when the base reports true.
        if( base.IsReadOnlyAmbient )
        {
          // Also leave available if it is IList column, it will be available on the row obj.
          if( m_dataType != null && Column.IListType.IsAssignableFrom( m_dataType ) )
            return false;

          return true;
        }

        return false;
      }
    }
    #endregion IsReadOnlyAmbient Property

    #region GetFittedWidth Method

    public int GetFittedWidth()
    {
      // Borrows a Graphics from the grid's paint manager and measures with AutoWidthMode.None, not
      // printing. The Graphics is released in finally even when measuring throws. Without a
      // GridControl or a Graphics, this throws InvalidOperationException.
      PaintManager pm = null;
      GridControl grid = this.GridControl;
      Graphics g = null;
      if( grid != null )
      {
        pm = grid.PaintManager;
        if( pm != null )
          g = pm.GetGraphics();
      }

      if( g == null )
        throw new InvalidOperationException( "The column must be associated with a GridControl." );

      try
      {
        return GetFittedWidth( AutoWidthMode.None, g, false );
      }
      finally
      {
        pm.ReleaseGraphics();
      }
    }

    /// <summary>
    /// The result is never below MinWidth. When the parent grid reports IsSynchronizedRoot, the
    /// width is the widest among the matching detail grids under every data row of the master grid.
    /// Otherwise the grid measures its own headers and rows, and the larger of that and MinWidth is
    /// returned.
    /// </summary>
    protected int GetFittedWidth( AutoWidthMode mode, Graphics graphics, bool printing )
    {
      if( graphics == null )
        throw new ArgumentNullException( "graphics" );

      int minWidth = this.MinWidth;
      // MinWidth cannot go below 0 through its setter; a -1 would still map to 0 here.
      int fittedWidth = ( minWidth != -1 ) ? minWidth : 0;

      int columnIndex = this.Index;

      DetailGrid grid = this.ParentGrid;
      if( grid != null )
      {
        int gridFittedWidth;

        if( grid.IsSynchronizedRoot( null ) )
        {
          gridFittedWidth = this.GetFittedWidthOfSynchronizedDetail( grid, columnIndex, AutoWidthMode.None, graphics, printing );
        }
        else
        {
          // Include the width of the Column Headers and the DataRows of the containing DetailGrid
          gridFittedWidth = grid.GetColumnFittedWidth( columnIndex, AutoWidthMode.None, graphics, printing );
        }

        if( gridFittedWidth > fittedWidth )
          fittedWidth = gridFittedWidth;
      }

      return fittedWidth;
    }

    #endregion GetFittedWidth Method

    #region UIElement (Internal) Implementation

    public sealed override GridElement AmbientParent
    {
      get
      {
        // Ambient values are resolved against the parent grid; null outside a grid.
        return this.ParentGrid;
      }
    }

    public sealed override void BringIntoView()
    {
      GridControl grid = this.GridControl;
      if( grid == null )
        throw new InvalidOperationException( "An attempt was made to bring into view a column that does not belong to a grid." );

      // Throws outside a grid; the paint manager does the scrolling.
      grid.PaintManager.BringColumnIntoView( this );
    }

    protected sealed override void SetVisibleCore( GridElement.AmbientBool visible )
    {
      // Paintability is sampled before and after the base change, and only a flip is reported.
      // Fixed columns report a display position change, scrolling ones their current paint index.
      bool isPaintable = GetPaintableAssumingParentIsPaintable();
      base.SetVisibleCore( visible );
      bool isNowPaintable = GetPaintableAssumingParentIsPaintable();

      //m_paintIndex has changed, and the Column order might need to change
      if( isPaintable != isNowPaintable && m_containingList != null )
      {
        if( this.Fixed )
          m_containingList.ColumnDisplayPositionChanged( this );
        else
          m_containingList.InvokePaintableScrollingColumnChanged( this, this.PaintIndex, true, m_containingList.PaintableScrollingColumnCount );
      }
    }

    protected internal virtual Column CreateInstance()
    {
      // Uses the template constructor, so the copy shares this column's cached managers and
      // requires an initialized column.
      return new Column( this );
    }

    /// <summary>
    /// A column with no data index is never paintable, whatever the base class decides.
    /// </summary>
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal override bool GetCanBePaintableAssumingParentIsPaintable()
    {
      //Check (on the "Assuming") if we are bound, otherwise we cannot
      if( m_dataIndex == -1 )
        return false;

      return base.GetCanBePaintableAssumingParentIsPaintable();
    }

    /// <summary>
    /// Requires a containing list with a parent grid. An unbound column also needs the grid's
    /// ShowUnlinkedColumns, after which the base rules apply.
    /// </summary>
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal override bool GetPaintableAssumingParentIsPaintable()
    {
      if( m_containingList == null )
        return false;

      DetailGrid parentGrid = m_containingList.ParentGrid;
      if( parentGrid == null )
        return false;

      if( ( m_dataIndex == -1 )
      && ( parentGrid.ShowUnlinkedColumns == false ) )
        return false;

      return base.GetPaintableAssumingParentIsPaintable();
    }

    private int GetFittedWidthOfSynchronizedDetail( DetailGrid synchronizedRootGrid, int columnIndex, AutoWidthMode mode, Graphics graphics, bool printing )
    {
      // Builds the chain of detail grid indexes from this grid up to the master grid, inserting
      // each at the front so the list reads from the top. Example: a grid at index 1 inside a
      // detail at index 0 gives [0, 1]. An empty chain means the grid is the master and yields 0,
      // so MinWidth is used.
      ArrayList detailGridIndex = new ArrayList( 4 );

      DetailGrid root = synchronizedRootGrid;
      while( ( root != null ) && ( !( root is MasterGrid ) ) )
      {
        detailGridIndex.Insert( 0, root.Index );
        root = root.ParentGrid;
      }

      if( detailGridIndex.Count != 0 )
        return this.GetFittedWidthOfSynchronizedDetail( columnIndex, (DetailGrid) root, detailGridIndex, 0, mode, graphics, printing );

      return 0;
    }

    /// <summary>
    /// Walks every data row at the current level, follows that row's detail grid at the chain's
    /// index for this level, and recurses. At the end of the chain, the detail grid itself measures
    /// the column. The widest result wins, and 0 comes back when no row has a matching detail.
    /// </summary>
    private int GetFittedWidthOfSynchronizedDetail( int columnIndex, DetailGrid currentDetailGrid, ArrayList detailGridIndex, int currentLevel, AutoWidthMode mode, Graphics graphics, bool printing )
    {
      if( currentLevel == detailGridIndex.Count )
        return currentDetailGrid.GetColumnFittedWidth( columnIndex, mode, graphics, printing );

      int columnWidth = 0;

      Xceed.Grid.Collections.ReadOnlyDataRowList rows = currentDetailGrid.GetDataRowsCore();
      int rowsCount = rows.Count;
      int nextLevel = currentLevel + 1;

      for( int i = 0; i < rowsCount; i++ )
      {
        Xceed.Grid.Collections.ReadOnlyDetailGridList detailGrids = rows[ i ].GetDetailGridsCore();
        // A row with no detail grids yields null here and is skipped.
        DetailGrid childDetailGrid = ( detailGrids == null ) ? null : detailGrids[ (int) detailGridIndex[ currentLevel ] ];

        if( childDetailGrid == null )
          continue;

        int childWidth = this.GetFittedWidthOfSynchronizedDetail( columnIndex, childDetailGrid, detailGridIndex, nextLevel, mode, graphics, printing );

        columnWidth = Math.Max( columnWidth, childWidth );
      }

      return columnWidth;
    }

    #endregion UIElement (Internal) Implementation

    #region m_paintIndex Internal Property

    /// <summary>
    /// Position within the column's own fixed or scrolling group, or -1 when not painted. It is
    /// assigned by callers and read by the displayable and neighbour helpers.
    /// </summary>
    internal int PaintIndex
    {
      get
      {
        return m_paintIndex;
      }
      set
      {
        m_paintIndex = value;
      }
    }

    #endregion m_paintIndex Internal Property

    #region DataIndex Internal Property

    internal int DataIndex
    {
      get
      {
        return m_dataIndex;
      }
      set
      {
        // Binding or unbinding can make the column appear or vanish, so paintability is compared
        // as in SetVisibleCore and the list is notified only on a flip.
        if( m_dataIndex == value )
          return;

        bool isPaintable = GetPaintableAssumingParentIsPaintable();

        m_dataIndex = value;

        //m_paintIndex has changed, and the Column order might need to change
        if( ( m_containingList != null ) && ( isPaintable != GetPaintableAssumingParentIsPaintable() ) )
        {
          if( this.Fixed )
            m_containingList.ColumnDisplayPositionChanged( this );
          else
            m_containingList.InvokePaintableScrollingColumnChanged( this, this.PaintIndex, true, m_containingList.PaintableScrollingColumnCount );
        }
      }
    }

    #endregion DataIndex Internal Property

    #region SetIndex Internal Method

    /// <summary>
    /// Records the position assigned by the containing list; no notification is raised.
    /// </summary>
    internal void SetIndex( int newPos )
    {
      m_index = newPos;
    }

    #endregion SetIndex Internal Method

    #region CompareData Internal Method

    internal int CompareData( object x, object y )
    {
      // Uses the stored or default DataComparer, which is null unless set or overridden.
      return Column.CompareData( this.DataComparer, x, y );
    }

    /// <summary>
    /// With a comparer, identical references return 0 and everything else, nulls included, goes to
    /// the comparer. Without one, null and DBNull sort first and tie with each other. Then x's
    /// IComparable is used, else y's with the sign flipped, else 0. Example: (null, 5) gives -1 and
    /// (5, DBNull) gives 1.
    /// </summary>
    internal static int CompareData( System.Collections.IComparer dataComparer, object x, object y )
    {
      if( dataComparer != null )
      {
        // == on object is a reference test, so two separately boxed equal values still reach the
        // comparer.
        if( x == y )
          return 0;

        return dataComparer.Compare( x, y );
      }

      if( ( x == null ) || ( x == System.DBNull.Value ) )
      {
        if( ( y == null ) || ( y == System.DBNull.Value ) )
          return 0;

        return -1;
      }

      if( ( y == null ) || ( y == System.DBNull.Value ) )
        return 1;

      IComparable cmp = ( x as IComparable );
      if( cmp != null )
        return cmp.CompareTo( y );

      cmp = ( y as IComparable );
      if( cmp != null )
        return -( cmp.CompareTo( x ) );

      return 0;
    }

    #endregion CompareData Internal Method

    #region ContainingList Internal Property

    internal Xceed.Grid.Collections.ColumnList ContainingList
    {
      get
      {
        return m_containingList;
      }
      set
      {
        // Moving a column straight from one list to another throws; it must be set to null first.
        // Assigning the current list again is a no-op.
        if( ( m_containingList != null ) && ( value != null ) && ( value != m_containingList ) )
          throw new InvalidOperationException( "An attempt was made to add a column to the grid that already exists in a grid." );

        if( m_containingList == value )
          return;

        // A flip in paintability is reported to the new list when adding, and to the old list when
        // removing.
        bool isPaintableIfAncestorsAllVisible = GetPaintableAssumingParentIsPaintable();

        Xceed.Grid.Collections.ColumnList previousList = m_containingList;

        m_containingList = value;

        if( GetPaintableAssumingParentIsPaintable() != isPaintableIfAncestorsAllVisible )
        {
          if( m_containingList != null ) //D17419
            previousList = m_containingList;

          if( Fixed )
            previousList.ColumnDisplayPositionChanged( this );
          else
            previousList.InvokePaintableScrollingColumnChanged( this, this.PaintIndex, true, previousList.PaintableScrollingColumnCount );
        }
      }
    }

    /// <summary>
    /// Holds a list that receives the column once Initialize runs; replacing one pending list with
    /// another throws.
    /// </summary>
    internal Xceed.Grid.Collections.ColumnList FuturContainingList
    {
      get
      {
        return m_futurContainingList;
      }
      set
      {
        if( ( m_futurContainingList != null ) && ( value != null ) && ( value != m_futurContainingList ) )
          throw new InvalidOperationException( "An attempt was made to add a column to the grid that already exists in a grid." );

        m_futurContainingList = value;
      }
    }

    #endregion ContainingList Internal Property

    #region GetNextPaintableColumn Internal Method

    /// <summary>
    /// Steps to the next column within the same fixed or scrolling group; null at the end of the
    /// group or outside a list.
    /// </summary>
    internal Column GetNextPaintableColumn()
    {
      if( m_containingList == null )
        return null;

      int nextIndex = m_paintIndex + 1;

      if( this.Fixed )
      {
        if( nextIndex < m_containingList.PaintableFixedColumnCount )
          return m_containingList.GetFixedColumnFromPaintIndex( nextIndex );
      }
      else
      {
        if( nextIndex < m_containingList.PaintableScrollingColumnCount )
          return m_containingList.GetScrollingColumnFromPaintIndex( nextIndex );
      }

      return null;
    }

    #endregion GetNextPaintableColumn Internal Method

    #region GetPreviousPaintableColumn Internal Method

    /// <summary>
    /// Steps back within the same group; a paint index of 0 or -1 gives null.
    /// </summary>
    internal Column GetPreviousPaintableColumn()
    {
      if( m_containingList == null )
        return null;

      int previousIndex = m_paintIndex - 1;
      if( previousIndex >= 0 )
      {
        if( this.Fixed )
          return m_containingList.GetFixedColumnFromPaintIndex( previousIndex );
        else
          return m_containingList.GetScrollingColumnFromPaintIndex( previousIndex );
      }

      return null;
    }

    #endregion GetPreviousPaintableColumn Internal Method

    #region FindGroupLevel Private Method

    /// <summary>
    /// Returns the first group level of the parent grid whose GroupBy equals the field name by
    /// ordinal string equality, or null.
    /// </summary>
    private GroupLevel FindGroupLevel( string fieldName )
    {
      DetailGrid grid = this.ParentGrid;

      if( grid != null )
      {
        foreach( GroupLevel gl in grid.GroupLevels )
        {
          if( gl.GroupBy == fieldName )
            return gl;
        }
      }

      return null;
    }

    #endregion FindGroupLevel Private Method

    internal static System.Type ColumnType = typeof( Column );

    /// <summary>
    /// Cached types for the list and byte-array checks in the Default… properties.
    /// </summary>
    private static readonly System.Type IListType = typeof( IList );
    private static readonly System.Type ByteArrayType = typeof( byte[] );

    // PropertyKeys

    private static readonly object FixedPropertyKey = new object();
    /// <summary>
    /// Each property and event has its own object key. The inherited tables compare keys by
    /// identity, so a fresh object per key is enough.
    /// </summary>
    private static readonly object FixedChangedEventKey = new object();

    private static readonly object CanBeGroupedPropertyKey = new object();
    private static readonly object CanBeGroupedChangedEventKey = new object();

    private static readonly object CanBeSortedPropertyKey = new object();
    private static readonly object CanBeSortedChangedEventKey = new object();

    private static readonly object CellEditorDisplayConditionsPropertyKey = new object();
    private static readonly object CellEditorDisplayConditionsChangedEventKey = new object();

    private static readonly object CellEditorPropertyKey = new object();
    private static readonly object CellEditorChangedEventKey = new object();

    private static readonly object CellEditorManagerPropertyKey = new object();
    private static readonly object CellEditorManagerChangedEventKey = new object();

    private static readonly object CellViewerPropertyKey = new object();
    private static readonly object CellViewerChangedEventKey = new object();

    /// <summary>
    /// Internal rather than private, so other classes in the assembly can read the stored viewer
    /// manager by this key.
    /// </summary>
    internal static readonly object CellViewerManagerPropertyKey = new object();
    private static readonly object CellViewerManagerChangedEventKey = new object();

    private static readonly object NullValuePropertyKey = new object();
    private static readonly object NullValueChangedEventKey = new object();

    private static readonly object NullTextPropertyKey = new object();
    private static readonly object NullTextChangedEventKey = new object();

    private static readonly object SortDirectionPropertyKey = new object();
    private static readonly object SortDirectionChangedEventKey = new object();

    private static readonly object TitlePropertyKey = new object();
    private static readonly object TitleChangedEventKey = new object();

    private static readonly object WidthPropertyKey = new object();
    private static readonly object WidthChangedEventKey = new object();

    private static readonly object MinWidthPropertyKey = new object();
    private static readonly object MinWidthChangedEventKey = new object();

    private static readonly object MaxWidthPropertyKey = new object();
    private static readonly object MaxWidthChangedEventKey = new object();

    private static readonly object VisibleIndexChangedEventKey = new object();

    private static readonly object DataComparerPropertyKey = new object();
    private static readonly object DataComparerChangedEventKey = new object();

    private static readonly object FormatSpecifierPropertyKey = new object();
    private static readonly object FormatSpecifierChangedEventKey = new object();

    private static readonly object FormatProviderPropertyKey = new object();
    private static readonly object FormatProviderChangedEventKey = new object();
    
    /// <summary>
    /// Empty until Initialize, which rejects empty names.
    /// </summary>
    private string m_fieldName = string.Empty;
    /// <summary>
    /// -1 until the containing list assigns a position through SetIndex.
    /// </summary>
    private int m_index = -1;
    /// <summary>
    /// Int32.MaxValue by default.
    /// </summary>
    private int m_visibleIndex = System.Int32.MaxValue;
    private int m_paintIndex = -1; //Moved out of the PropertyTable to favor speed.
    /// <summary>
    /// -1 means unbound, which makes the column never paintable.
    /// </summary>
    private int m_dataIndex = -1;
    private Type m_dataType;

    /// <summary>
    /// Set by DefaultCellEditor and cleared by DefaultCellEditorManager just before it reads the
    /// editor.
    /// </summary>
    private bool m_wentInDefaultCellEditor;

    //Moved out of the PropertyTable to favor speed.
    private Xceed.Grid.Collections.ColumnList m_containingList;
    /// <summary>
    /// Pending list that Initialize adds the column to, then clears.
    /// </summary>
    private Xceed.Grid.Collections.ColumnList m_futurContainingList;

    /// <summary>
    /// Each cached default manager has a flag telling whether it came from the grid mapping
    /// (uncounted) or was created here (counted in mg_cachedManagerToDispose).
    /// </summary>
    private Xceed.Grid.Editors.CellEditorManager _cachedDefaultCellEditorManager = null;
    private bool _cachedFromEditorManagerList = false;

    private Xceed.Grid.Viewers.CellViewerManager _cachedDefaultCellViewerManager = null;
    private bool _cachedFromViewerManagerList = false;

    //Cache to support calling Dispose on the default CellManagers
    private static System.Collections.Generic.Dictionary<System.IDisposable, int> mg_cachedManagerToDispose = new System.Collections.Generic.Dictionary<System.IDisposable, int>();
  }
}
