/*
 * Represents one grid column. It holds the column's field name, data type and its data, list and
 * paint positions, and it stores most optional settings sparsely in the base property store. Each
 * such setting falls back to a virtual default and raises its own change event. A column reaches
 * its DetailGrid only through the ColumnList it belongs to. It reports changes to its fixed state,
 * visibility or data index back to that list, which keeps the paint order of the fixed and
 * scrolling columns. Sort changes are coordinated with the grid's SortedColumns and group levels,
 * and the value is rolled back if resorting fails. Default cell editor and viewer managers are
 * resolved per data type, either from the grid's mappings or by creating them, and each column
 * caches its own. Managers created this way are reference-counted in a static table, so a manager
 * shared between columns is disposed only when the last column releases it.
 */
using System;
using Xceed.Grid.Collections;
using Xceed.Utils;
using System.ComponentModel;
using System.Collections;
using Xceed.Grid.Editors;
using Xceed.Grid.Reporting;
using Xceed.Grid.Viewers;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Drawing;

namespace Xceed.Grid
{
   /// <summary>
   /// Most optional settings below share one shape: a static key, a getter that falls back to a
   /// virtual Default value, a setter that skips a stored equal value, a Reset method, a
   /// ShouldSerialize method and a change event stored under its own key. FieldName, DataType,
   /// Index and VisibleIndex are plain fields instead.
   /// </summary>
   [DefaultEvent( "SortDirectionChanged" )]
   [DesignerSerializer( "Xceed.Grid.Design.ColumnSerializer, Xceed.Grid.v4.2.Design, Version=4.2.17275.15070, Culture=neutral, PublicKeyToken=ba83ff368b7563c6", "System.ComponentModel.Design.Serialization.CodeDomSerializer, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
   [Designer( "Xceed.Grid.Design.ColumnDesigner, Xceed.Grid.v4.2.Design, Version=4.2.17275.15070, Culture=neutral, PublicKeyToken=ba83ff368b7563c6" )]
   public class Column : GridElement
   {
      #region Constructors

      /// <summary>
      /// Leaves the column uninitialized. Until Initialize runs with a non-empty name, the column
      /// has no usable field name. A list recorded through FuturContainingList waits for that call
      /// before adding the column.
      /// </summary>
      public Column()
      {
      }

      /// <summary>
      /// Shorthand for a string-typed column. The name goes through the same checks as in
      /// Initialize, so a null or empty name throws here.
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
      /// Public entry for naming and typing a column. Calling it again with the same name and type
      /// on an initialized column does nothing. Any other call on an initialized column reaches the
      /// internal overload and throws. Example: Initialize("Id", typeof(int)) twice returns quietly
      /// the second time, but a later Initialize("Code", typeof(int)) throws
      /// InvalidOperationException.
      /// </summary>
      public void Initialize( string name, Type dataType )
      {
         if( ( name == m_fieldName ) && ( m_initialized == true ) && ( dataType == m_dataType ) )
            return;

         // Bound columns are refused before any state is touched, so a failed call leaves them
         // unchanged.
         if( this is DataBoundColumn )
            throw new System.NotSupportedException( "This Initialize overload cannot be called on a DataBoundColumn." );

         if( dataType == null )
            throw new System.ArgumentNullException( "dataType" );

         // The name is set first and the type second. If the name is rejected, for example as a
         // duplicate in the parent grid, the data type is left as it was.
         this.Initialize( name );
         this.SetDataType( dataType );
      }

      /// <summary>
      /// Sets the field name, then marks the column initialized. The flag is set only after
      /// SetFieldName succeeds. A name that collides with another column in the parent grid
      /// therefore leaves the column uninitialized, and the call can be retried with another name.
      /// </summary>
      internal void Initialize( string name )
      {
         if( m_initialized == true )
            throw new System.InvalidOperationException( "An attempt was made to call Initialize on an already initialized column." );

         if( name == null )
            throw new System.ArgumentNullException( "name" );

         // The empty string is rejected separately from null, so callers get ArgumentException
         // rather than ArgumentNullException.
         if( name == string.Empty )
            throw new System.ArgumentException( "A column cannot be initialized unless it has a name.", "name" );

         this.SetFieldName( name );

         m_initialized = true;

         // A list recorded through FuturContainingList while the column had no name is joined now.
         // The pending reference is then cleared, so a later call cannot add the column a second
         // time.
         if( m_futurContainingList != null )
         {
            m_futurContainingList.InternalAdd( this );
            m_futurContainingList = null;
         }
      }

      internal bool Initialized
      {
         get
         {
            return m_initialized;
         }
      }

      internal static Type ColumnType = typeof( Column );
      private bool m_initialized = false;

      #endregion

      #region Cloning

      /// <summary>
      /// Template constructor used by CreateInstance; the template must be initialized. Of this
      /// class's fields, it copies the data index, field name, visible index and data type. The
      /// list index, paint index and both list references keep their defaults, so the copy starts
      /// out attached to no list.
      /// </summary>
      protected Column( Column template )
         : base( template )
      {
         if( template.m_initialized == false )
            throw new InvalidOperationException( "Unable to create a column from the specified template. Make sure that the column template is initialized." );

         m_dataIndex = template.m_dataIndex;
         m_fieldName = template.m_fieldName;
         m_visibleIndex = template.m_visibleIndex;
         m_dataType = template.m_dataType;

         m_initialized = true;

         // The copy shares the template's cached default managers instead of building its own. For
         // a manager not taken from a grid mapping, registering it again raises its reference
         // count. Example: a created default editor manager with a count of 1 goes to 2 here, so
         // the first of the two columns to release it only drops the count back to 1.
         SetCachedDefaultCellEditorManager( template.CachedDefaultCellEditorManager, template.CachedDefaultCellEditorManagerFromEditorManagerList );
         SetCachedDefaultCellViewerManager( template.CachedDefaultCellViewerManager, template.CachedDefaultCellViewerManagerFromViewerManagerList );
      }

      #endregion

      /// <summary>
      /// Releases this column's share of any cached default managers, so a created manager is
      /// disposed once the last column holding it lets go. Managers taken from a grid mapping are
      /// only dropped from the cache, never disposed here.
      /// </summary>
      ~Column()
      {
         this.DisposeCachedDefaultCellEditorManagerIfNeeded();
         this.DisposeCachedDefaultCellViewerManagerIfNeeded();
      }

      #region Fixed Property

      [ApplyToDesigner( true )]
      [Category( "Appearance" )]
      [Description( "Indicates if the column is fixed." )]
      public bool Fixed
      {
         get
         {
            // The store returns PropertyNotSetObject for a key that was never set or was removed,
            // and the getter then uses the virtual default. Subclasses can change the default this
            // way, while an explicitly stored value still wins.
            object value = this.GetPropertyValue( Column.FixedPropertyKey );
            if( value != PropertyNotSetObject )
               return (bool)value;
            else
               return this.DefaultFixed;
         }
         set
         {
            // The feature check runs before the unchanged-value test, so even reassigning the
            // current value is checked.
            GridControl gridControl = this.GridControl;
            if( gridControl != null )
               gridControl.VerifyLicense( FeatureID.FixedColumn );
            else
               Licenser.VerifyLicense( FeatureID.FixedColumn );

            // Only an explicitly stored equal value counts as unchanged. Assigning false to a
            // column with no stored value still stores it, notifies the list and raises
            // FixedChanged.
            if( this.IsPropertyDefined( Column.FixedPropertyKey ) && value.Equals( this.GetPropertyValue( Column.FixedPropertyKey ) ) )
               return;

            this.SetPropertyValue( Column.FixedPropertyKey, value );

            // A column becoming fixed passes its current paint index to the list; one becoming
            // unfixed passes -1. Both calls also pass the list's current scrolling column count.
            if( m_containingList != null )
            {
               if( value == true )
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
      /// Acts only when a value is stored. The list is notified only if removing the value changes
      /// the effective state, for example a stored true with a default of false. FixedChanged is
      /// raised on every reset of a stored value, even when the effective value stays the same.
      /// </summary>
      public void ResetFixed()
      {
         if( this.IsPropertyDefined( Column.FixedPropertyKey ) )
         {
            bool oldFixed = this.Fixed;

            this.RemovePropertyValue( Column.FixedPropertyKey );

            if( m_containingList != null )
            {
               if( ( oldFixed != this.Fixed ) )
               {
                  // An old value of false means the column is now fixed, which mirrors the
                  // setter's choice between the paint index and -1.
                  if( oldFixed == false )
                     m_containingList.InvokePaintableScrollingColumnChanged( this, this.PaintIndex, true, m_containingList.PaintableScrollingColumnCount );
                  else
                     m_containingList.InvokePaintableScrollingColumnChanged( this, -1, true, m_containingList.PaintableScrollingColumnCount );
               }
            }
            this.OnFixedChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// The designer finds these private ShouldSerialize methods by name. As a result, only
      /// explicitly set values are written into generated code, and values left at their defaults
      /// are omitted.
      /// </summary>
      private bool ShouldSerializeFixed()
      {
         return this.IsPropertyDefined( Column.FixedPropertyKey );
      }

      /// <summary>
      /// Keys are compared by object identity, so every property and every event needs its own
      /// instance.
      /// </summary>
      private static readonly object FixedPropertyKey = new Object();

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the Fixed property is changed." )]
      public event EventHandler FixedChanged
      {
         add
         {
            // Handlers are kept in the base element's keyed handler store under this event's key.
            // RaiseEvent with the same key invokes them.
            AddHandler( Column.FixedChangedEventKey, value );
         }
         remove
         {
            RemoveHandler( Column.FixedChangedEventKey, value );
         }
      }

      protected virtual void OnFixedChanged( EventArgs e )
      {
         RaiseEvent( FixedChangedEventKey, e );
      }

      private static readonly object FixedChangedEventKey = new Object();

      #endregion

      #region CanBeGrouped Property

      [ApplyToDesigner( true )]
      [Category( "Behavior" )]
      [Description( "Indicates if the column can be used to group the data rows." )]
      public bool CanBeGrouped
      {
         get
         {
            object value = this.GetPropertyValue( Column.CanBeGroupedPropertyKey );
            if( value != PropertyNotSetObject )
               return (bool)value;
            else
               return this.DefaultCanBeGrouped;
         }
         set
         {
            if( this.IsPropertyDefined( Column.CanBeGroupedPropertyKey ) && value.Equals( this.GetPropertyValue( Column.CanBeGroupedPropertyKey ) ) )
               return;
            this.SetPropertyValue( Column.CanBeGroupedPropertyKey, value );
            // No repaint or list work is done for this setting; only the change event is raised.
            this.OnCanBeGroupedChanged( EventArgs.Empty );
         }
      }

      public void ResetCanBeGrouped()
      {
         if( this.IsPropertyDefined( Column.CanBeGroupedPropertyKey ) )
         {
            this.RemovePropertyValue( Column.CanBeGroupedPropertyKey );
            this.OnCanBeGroupedChanged( EventArgs.Empty );
         }
      }

      private bool ShouldSerializeCanBeGrouped()
      {
         return this.IsPropertyDefined( Column.CanBeGroupedPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the CanBeGrouped property is changed." )]
      public event EventHandler CanBeGroupedChanged
      {
         add
         {
            AddHandler( Column.CanBeGroupedChangedEventKey, value );
         }
         remove
         {
            RemoveHandler( Column.CanBeGroupedChangedEventKey, value );
         }
      }

      protected virtual void OnCanBeGroupedChanged( EventArgs e )
      {
         RaiseEvent( Column.CanBeGroupedChangedEventKey, e );
      }

      /// <summary>
      /// byte[] implements IList, so both tests pass for a byte[] column, and such a column cannot
      /// be grouped by default. Other list types such as ArrayList fail the second test and remain
      /// groupable, as does a column with no data type yet.
      /// </summary>
      protected virtual bool DefaultCanBeGrouped
      {
         get
         {
            if( ( m_dataType != null ) && ( Column.IListType.IsAssignableFrom( m_dataType ) ) && ( Column.ByteArrayType.IsAssignableFrom( m_dataType ) ) )
               return false;

            return true;
         }
      }

      private static readonly object CanBeGroupedPropertyKey = new object();
      private static readonly object CanBeGroupedChangedEventKey = new object();

      #endregion

      #region CanBeSorted Property

      [Category( "Behavior" )]
      [ApplyToDesigner( true )]
      [Description( "Indicates if the column can be sorted." )]
      public bool CanBeSorted
      {
         get
         {
            object value = this.GetPropertyValue( Column.CanBeSortedPropertyKey );
            if( value != PropertyNotSetObject )
               return (bool)value;
            else
               return this.DefaultCanBeSorted;
         }
         set
         {
            if( this.IsPropertyDefined( Column.CanBeSortedPropertyKey ) && ( value.Equals( this.GetPropertyValue( Column.CanBeSortedPropertyKey ) ) ) )
               return;
            this.SetPropertyValue( Column.CanBeSortedPropertyKey, value );
            this.OnCanBeSortedChanged( EventArgs.Empty );
         }
      }

      public void ResetCanBeSorted()
      {
         if( this.IsPropertyDefined( Column.CanBeSortedPropertyKey ) )
         {
            this.RemovePropertyValue( Column.CanBeSortedPropertyKey );
            this.OnCanBeSortedChanged( EventArgs.Empty );
         }
      }

      private bool ShouldSerializeCanBeSorted()
      {
         return this.IsPropertyDefined( Column.CanBeSortedPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the CanBeSorted property is changed." )]
      public event EventHandler CanBeSortedChanged
      {
         add
         {
            AddHandler( Column.CanBeSortedChangedEventKey, value );
         }
         remove
         {
            RemoveHandler( Column.CanBeSortedChangedEventKey, value );
         }
      }

      protected virtual void OnCanBeSortedChanged( EventArgs e )
      {
         RaiseEvent( Column.CanBeSortedChangedEventKey, e );
      }

      /// <summary>
      /// Uses the same rule as DefaultCanBeGrouped: a byte[] column is not sortable by default,
      /// while other list types and untyped columns are.
      /// </summary>
      protected virtual bool DefaultCanBeSorted
      {
         get
         {
            if( ( m_dataType != null ) && ( Column.IListType.IsAssignableFrom( m_dataType ) ) && ( Column.ByteArrayType.IsAssignableFrom( m_dataType ) ) )
               return false;

            return true;
         }
      }

      private static readonly object CanBeSortedPropertyKey = new object();
      private static readonly object CanBeSortedChangedEventKey = new object();

      #endregion

      #region CellEditorDisplayConditions Property

      [Category( "Behavior" )]
      [Description( "Represents under what conditions cell editors are displayed." )]
      [ApplyToDesigner( true )]
      public CellEditorDisplayConditions CellEditorDisplayConditions
      {
         get
         {
            object value = this.GetPropertyValue( Column.CellEditorDisplayConditionsPropertyKey );
            if( value != PropertyNotSetObject )
               return (CellEditorDisplayConditions)value;
            else
               return this.DefaultCellEditorDisplayConditions;
         }
         set
         {
            // Like Fixed, the feature check runs on every assignment, before the unchanged-value
            // test.
            GridControl gridControl = this.GridControl;
            if( gridControl != null )
               gridControl.VerifyLicense( FeatureID.CellEditorDisplayConditions );
            else
               Licenser.VerifyLicense( FeatureID.CellEditorDisplayConditions );

            if( this.IsPropertyDefined( Column.CellEditorDisplayConditionsPropertyKey ) && ( value.Equals( this.GetPropertyValue( Column.CellEditorDisplayConditionsPropertyKey ) ) ) )
               return;

            this.SetPropertyValue( Column.CellEditorDisplayConditionsPropertyKey, value );
            // The repaint request comes before the event, in the same order as in
            // ResetCellEditorDisplayConditions.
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

      public void ResetCellEditorDisplayConditions()
      {
         if( this.IsPropertyDefined( Column.CellEditorDisplayConditionsPropertyKey ) )
         {
            this.RemovePropertyValue( Column.CellEditorDisplayConditionsPropertyKey );
            this.SmartInvalidate( true, true );
            this.OnCellEditorDisplayConditionsChanged( EventArgs.Empty );
         }
      }

      internal bool ShouldSerializeCellEditorDisplayConditions()
      {
         return this.IsPropertyDefined( Column.CellEditorDisplayConditionsPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the CellEditorDisplayConditions property is changed." )]
      public event EventHandler CellEditorDisplayConditionsChanged
      {
         add
         {
            AddHandler( Column.CellEditorDisplayConditionsChangedEventKey, value );
         }
         remove
         {
            RemoveHandler( Column.CellEditorDisplayConditionsChangedEventKey, value );
         }
      }

      protected virtual void OnCellEditorDisplayConditionsChanged( EventArgs e )
      {
         RaiseEvent( Column.CellEditorDisplayConditionsChangedEventKey, e );
      }

      private static readonly object CellEditorDisplayConditionsPropertyKey = new object();
      private static readonly object CellEditorDisplayConditionsChangedEventKey = new object();

      #endregion

      #region CellEditor Property

      [EditorBrowsable( EditorBrowsableState.Never )]
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public ICellEditor CellEditor
      {
         get
         {
            object value = this.GetPropertyValue( Column.CellEditorPropertyKey );
            if( value != PropertyNotSetObject )
               return (ICellEditor)value;
            else
               return this.DefaultCellEditor;
         }
         set
         {
            // The == operator on the stored object compares references, so an equal but distinct
            // editor instance counts as a change and gets a new manager.
            if( this.IsPropertyDefined( Column.CellEditorPropertyKey ) && ( this.GetPropertyValue( Column.CellEditorPropertyKey ) == value ) )
               return;
            this.SetPropertyValue( Column.CellEditorPropertyKey, value );
            if( value == null )
               this.SetCellEditorManager( null );
            else
               this.SetCellEditorManager( new CellEditorManager( value ) );

            this.OnCellEditorChanged( EventArgs.Empty );
         }
      }

      [EditorBrowsable( EditorBrowsableState.Never )]
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      protected virtual ICellEditor DefaultCellEditor
      {
         get
         {
            m_wentInDefaultCellEditor = true;
            this.UpdateCachedDefaultCellEditor();

            if( this.CachedDefaultCellEditorManager == null )
               return null;
            else
               return this.CachedDefaultCellEditorManager.CellEditor;
         }
      }

      [EditorBrowsable( EditorBrowsableState.Never )]
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public void ResetCellEditor()
      {
         bool needEditorChanged = false;

         if( this.IsPropertyDefined( Column.CellEditorPropertyKey ) )
         {
            this.RemovePropertyValue( Column.CellEditorPropertyKey );
            needEditorChanged = true;
         }
         else if( this.CachedDefaultCellEditorManager != null )
            needEditorChanged = true;


         // The manager is reset before the event, so handlers already see the manager without the
         // explicit editor's wrapper.
         if( needEditorChanged )
         {
            this.ResetCellEditorManager();
            this.OnCellEditorChanged( EventArgs.Empty );
         }
      }

      private bool ShouldSerializeCellEditor()
      {
         return this.IsPropertyDefined( Column.CellEditorPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the CellEditor property is changed" )]
      [Browsable( false )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      public event EventHandler CellEditorChanged
      {
         add
         {
            AddHandler( Column.CellEditorChangedEventKey, value );
         }
         remove
         {
            RemoveHandler( Column.CellEditorChangedEventKey, value );
         }
      }

      [EditorBrowsable( EditorBrowsableState.Never )]
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      protected virtual void OnCellEditorChanged( EventArgs e )
      {
         RaiseEvent( Column.CellEditorChangedEventKey, e );
      }


      private static readonly object CellEditorPropertyKey = new object();
      private static readonly object CellEditorChangedEventKey = new object();
      private bool m_wentInDefaultCellEditor = false;

      #endregion

      #region CellEditorManager Property

      [Category( "Data" )]
      [Description( "The CellEditorManager that will be used to edit the content of the column's cells." )]
      [TypeConverter( "Xceed.Grid.Design.CellEditorManagerTypeConverter, Xceed.Grid.v4.2.Design, Version=4.2.17275.15070, Culture=neutral, PublicKeyToken=ba83ff368b7563c6" )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
      [MergableProperty( false )]
      public CellEditorManager CellEditorManager
      {
         get
         {
            object value = this.GetPropertyValue( Column.CellEditorManagerPropertyKey );

            if( value != PropertyNotSetObject )
               return (CellEditorManager)value;
            else
               return this.DefaultCellEditorManager;
         }
         set
         {
            GridControl gridControl = this.GridControl;
            if( gridControl != null )
               gridControl.VerifyLicense( FeatureID.CellEditorManager );
            else
               Licenser.VerifyLicense( FeatureID.CellEditorManager );

            this.SetCellEditorManager( value );
         }
      }

      /// <summary>
      /// Clears the flag, then reads DefaultCellEditor. If the flag comes back set, the base lookup
      /// ran and the cached manager already wraps the returned editor, so the cache is returned as
      /// is. If an override returned its own editor without calling the base, that editor is
      /// wrapped in a fresh manager on every read, and a null editor gives null.
      /// </summary>
      protected virtual CellEditorManager DefaultCellEditorManager
      {
         get
         {
            m_wentInDefaultCellEditor = false;
            ICellEditor cellEditor = this.DefaultCellEditor;

            if( m_wentInDefaultCellEditor == true )
               return this.CachedDefaultCellEditorManager;

            if( cellEditor == null )
               return null;
            else
               return new CellEditorManager( cellEditor );
         }
      }

      private Xceed.Grid.Editors.CellEditorManager CachedDefaultCellEditorManager
      {
         get
         {
            return _cachedDefaultCellEditorManager;
         }
      }

      /// <summary>
      /// True when the cached manager belongs to the grid's CellEditorManagerMapping and must not
      /// be disposed by the column. False when it was created here and is tracked in the static
      /// reference table, or when the cache is empty.
      /// </summary>
      private bool CachedDefaultCellEditorManagerFromEditorManagerList
      {
         get
         {
            return _cachedFromEditorManagerList;
         }
      }

      /// <summary>
      /// Releases the cached default before removing the stored manager, so the next default lookup
      /// rebuilds it for the current grid and data type. Does nothing when no manager is stored.
      /// </summary>
      public void ResetCellEditorManager()
      {
         if( this.IsPropertyDefined( Column.CellEditorManagerPropertyKey ) )
         {
            this.DisposeCachedDefaultCellEditorManagerIfNeeded();
            this.RemovePropertyValue( Column.CellEditorManagerPropertyKey );
            this.SmartInvalidate( true, true );
            this.OnCellEditorManagerChanged( EventArgs.Empty );
         }
      }

      private bool ShouldSerializeCellEditorManager()
      {
         return this.IsPropertyDefined( Column.CellEditorManagerPropertyKey );
      }


      [Category( "Property Changed" )]
      [Description( "Raised when the value of the CellEditorManager property is changed" )]
      public event EventHandler CellEditorManagerChanged
      {
         add
         {
            AddHandler( Column.CellEditorManagerChangedEventKey, value );
         }
         remove
         {
            RemoveHandler( Column.CellEditorManagerChangedEventKey, value );
         }
      }

      protected virtual void OnCellEditorManagerChanged( EventArgs e )
      {
         RaiseEvent( Column.CellEditorManagerChangedEventKey, e );
      }

      /// <summary>
      /// Reassigning the stored reference is ignored. The shared
      /// CellEditorManager.DefaultCellEditorManager instance acts as a reset request and is never
      /// stored. A repaint is requested only for null or in-place managers, but every accepted
      /// value raises the change event.
      /// </summary>
      private void SetCellEditorManager( CellEditorManager value )
      {
         if( this.IsPropertyDefined( Column.CellEditorManagerPropertyKey ) &&
            object.ReferenceEquals( value, this.GetPropertyValue( Column.CellEditorManagerPropertyKey ) as CellEditorManager ) )
            return;

         if( object.ReferenceEquals( value, CellEditorManager.DefaultCellEditorManager ) )
         {
            this.ResetCellEditorManager();
            return;
         }

         this.SetPropertyValue( Column.CellEditorManagerPropertyKey, value );
         if( value == null || value.InPlace )
            this.SmartInvalidate( true, true );

         this.OnCellEditorManagerChanged( EventArgs.Empty );
      }

      /// <summary>
      /// Resolves the default editor manager in two stages. First it looks up the grid's
      /// CellEditorManagerMapping by data type, then falls back to its DefaultEditorManager; a hit
      /// is cached as owned by that mapping. Second, if the cache is not mapping-owned, a manager
      /// type is chosen from the data type. An instance of that type is created only when the cache
      /// is empty or holds another type, so repeated reads reuse the one already created.
      /// </summary>
      private void UpdateCachedDefaultCellEditor()
      {
         GridControl gc = this.GridControl;
         if( gc != null )
         {
            CellEditorManager cellEditorManager = null;

            CellEditorManagerDictionary cellEditorManagerList = gc.CellEditorManagerMapping;
            cellEditorManager = cellEditorManagerList[m_dataType];
            if( cellEditorManager == null )
               cellEditorManager = cellEditorManagerList.DefaultEditorManager;

            // A mapping hit replaces the cache on every call. SetCachedDefaultCellEditorManager
            // releases the previous manager first, which disposes it only if it was created here
            // and no other column still holds it.
            if( cellEditorManager == null )
            {
               if( this.CachedDefaultCellEditorManagerFromEditorManagerList == true )
                  this.DisposeCachedDefaultCellEditorManagerIfNeeded();
            }
            else
               this.SetCachedDefaultCellEditorManager( cellEditorManager, true );
         }
         else
         {
            // With no grid there is no mapping to own the cached manager, so a mapping-owned
            // manager is dropped from the cache, not disposed.
            if( this.CachedDefaultCellEditorManagerFromEditorManagerList == true )
               this.DisposeCachedDefaultCellEditorManagerIfNeeded();
         }

         // Not found in the manager list: use the default manager type.
         if( this.CachedDefaultCellEditorManagerFromEditorManagerList == false )
         {
            // Support is queried for the current grid, which may be null on this path. The answer
            // decides whether the default type names a manager class or an editor control class.
            bool supportCellEditorManager = CellEditorManagerCore.SupportsCellEditorManager( this.GridControl );

            Type defaultCellEditor;
            if( supportCellEditorManager == true )
               defaultCellEditor = CellEditorManagerCore.GetDefaultEditorManagerType( m_dataType );
            else
               defaultCellEditor = CellEditorManagerCore.GetDefaultIEditorManagerType( m_dataType );

            // No default type for this data type means no default editor, so any created manager
            // still cached is released.
            if( defaultCellEditor == null )
            {
               if( this.CachedDefaultCellEditorManager != null )
                  this.DisposeCachedDefaultCellEditorManagerIfNeeded();
            }
            else
            {
               // Make sure the type are the same, otherwise delete it.
               // Without CellEditorManager support the default type is that of the editor control, not of its manager.
               if( ( this.CachedDefaultCellEditorManager == null ) || ( ( supportCellEditorManager ? this.CachedDefaultCellEditorManager.GetType() : this.CachedDefaultCellEditorManager.CellEditor?.GetType() ) != defaultCellEditor ) )
               {
                  // Only created managers reach this point, so they are cached with the mapping
                  // flag false and enter the static reference table.
                  if( supportCellEditorManager == true )
                     this.SetCachedDefaultCellEditorManager( CellEditorManagerCore.CreateDefaultCellEditorManager( m_dataType, gc ), false );
                  else
                     this.SetCachedDefaultCellEditorManager( CellEditorManagerCore.CreateDefaultICellEditorManager( m_dataType ), false );
               }
            }
         }
      }

      /// <summary>
      /// Releases the current cache, stores the new manager and its ownership flag, and then
      /// registers a created manager in the static table. Releasing comes first because it reads
      /// the old ownership flag, which the following assignments overwrite.
      /// </summary>
      private void SetCachedDefaultCellEditorManager( Xceed.Grid.Editors.CellEditorManager cellEditorManager, bool fromEditorManagerList )
      {
         this.DisposeCachedDefaultCellEditorManagerIfNeeded();

         _cachedDefaultCellEditorManager = cellEditorManager;
         _cachedFromEditorManagerList = fromEditorManagerList;

         this.AddCachedDefaultCellEditorManagerToDisposeIfNeeded();
      }

      private void AddCachedDefaultCellEditorManagerToDisposeIfNeeded()
      {
         // By default, the cached Manager will be disposed with the Control (its parent).
         // However, if it does not have a parent, it must be added to the list of items to
         // dispose with the Column.
         if( this.CachedDefaultCellEditorManagerFromEditorManagerList == true )
            return;

         // Each registration here must be matched by exactly one release in
         // DisposeCachedDefaultCellEditorManagerIfNeeded; otherwise the shared manager is disposed
         // too early or never.
         Column.AddCachedManagerNotFromManagerList( _cachedDefaultCellEditorManager );
      }

      /// <summary>
      /// Releases this column's reference to a created manager, disposing it if this was the last
      /// one. Mapping-owned managers are left to their owner. Both fields are then cleared, so the
      /// cache reads as empty and not mapping-owned.
      /// </summary>
      private void DisposeCachedDefaultCellEditorManagerIfNeeded()
      {
         if( this.CachedDefaultCellEditorManagerFromEditorManagerList == false )
            Column.DisposeCachedManagerNotFromManagerList( _cachedDefaultCellEditorManager );

         _cachedFromEditorManagerList = false;
         _cachedDefaultCellEditorManager = null;
      }

      private Xceed.Grid.Editors.CellEditorManager _cachedDefaultCellEditorManager = null;
      private bool _cachedFromEditorManagerList = false;

      private static readonly object CellEditorManagerPropertyKey = new object();
      private static readonly object CellEditorManagerChangedEventKey = new object();

      #endregion

      #region CellViewer Property

      [EditorBrowsable( EditorBrowsableState.Never )]
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public ICellViewer CellViewer
      {
         get
         {
            object value = this.GetPropertyValue( Column.CellViewerPropertyKey );
            if( value != PropertyNotSetObject )
               return (ICellViewer)value;
            else
               return this.DefaultCellViewer;
         }
         set
         {
            if( this.IsPropertyDefined( Column.CellViewerPropertyKey ) && ( this.GetPropertyValue( Column.CellViewerPropertyKey ) == value ) )
               return;

            this.SetPropertyValue( Column.CellViewerPropertyKey, value );

            if( value == null )
               this.SetCellViewerManager( null );
            else
               this.SetCellViewerManager( new CellViewerManager( value ) );

            this.OnCellViewerChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// Refreshes the cached viewer manager for the current grid and data type, then returns the
      /// viewer that manager holds, or null when none was resolved.
      /// </summary>
      [EditorBrowsable( EditorBrowsableState.Never )]
      protected virtual ICellViewer DefaultCellViewer
      {
         get
         {
            this.UpdateCachedDefaultCellViewer();

            if( this.CachedDefaultCellViewerManager == null )
               return null;
            else
               return this.CachedDefaultCellViewerManager.CellViewer;
         }
      }

      [EditorBrowsable( EditorBrowsableState.Never )]
      public void ResetCellViewer()
      {
         // Same rule as ResetCellEditor: the call acts when a viewer is stored or a default
         // manager is cached. When only a cached default exists, the event still fires.
         bool needViewerChanged = false;

         if( this.IsPropertyDefined( Column.CellViewerPropertyKey ) )
         {
            this.RemovePropertyValue( Column.CellViewerPropertyKey );
            needViewerChanged = true;
         }
         else if( this.CachedDefaultCellViewerManager != null )
            needViewerChanged = true;

         if( needViewerChanged )
         {
            this.ResetCellViewerManager();
            this.OnCellViewerChanged( EventArgs.Empty );
         }
      }

      private bool ShouldSerializeCellViewer()
      {
         return this.IsPropertyDefined( Column.CellViewerPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the CellViewer property is changed" )]
      [Browsable( false )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      public event EventHandler CellViewerChanged
      {
         add
         {
            AddHandler( Column.CellViewerChangedEventKey, value );
         }
         remove
         {
            RemoveHandler( Column.CellViewerChangedEventKey, value );
         }
      }

      [EditorBrowsable( EditorBrowsableState.Never )]
      protected virtual void OnCellViewerChanged( EventArgs e )
      {
         RaiseEvent( Column.CellViewerChangedEventKey, e );
      }

      private static readonly object CellViewerPropertyKey = new object();
      private static readonly object CellViewerChangedEventKey = new object();

      #endregion

      #region CellViewerManager Property

      [Category( "Appearance" )]
      [Description( "The CellViewerManager that will be used to view the content of the column's cells." )]
      [TypeConverter( "Xceed.Grid.Design.CellViewerManagerTypeConverter, Xceed.Grid.v4.2.Design, Version=4.2.17275.15070, Culture=neutral, PublicKeyToken=ba83ff368b7563c6" )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
      [MergableProperty( false )]
      public CellViewerManager CellViewerManager
      {
         get
         {
            object value = this.GetPropertyValue( Column.CellViewerManagerPropertyKey );

            if( value != PropertyNotSetObject )
               return (CellViewerManager)value;
            else
               return this.DefaultCellViewerManager;
         }
         set
         {
            GridControl gridControl = this.GridControl;
            if( gridControl != null )
               gridControl.VerifyLicense( FeatureID.CellViewerManager );
            else
               Licenser.VerifyLicense( FeatureID.CellViewerManager );

            this.SetCellViewerManager( value );
         }
      }

      /// <summary>
      /// Refreshes the cache and then reads the possibly overridden DefaultCellViewer; the base
      /// version of that property refreshes the cache again. When the cached manager already wraps
      /// that viewer, or both are null, the cache is returned. Otherwise an override supplied its
      /// own viewer, and it is wrapped in a new manager on every read.
      /// </summary>
      protected virtual CellViewerManager DefaultCellViewerManager
      {
         get
         {
            this.UpdateCachedDefaultCellViewer();

            // Get the Manager depending on the CellViewer if it is a ICellViewer Manager.
            ICellViewer defaultViewer = this.DefaultCellViewer;
            if( ( ( this.CachedDefaultCellViewerManager == null ) && ( defaultViewer == null ) ) ||
                ( ( this.CachedDefaultCellViewerManager != null ) && ( object.ReferenceEquals( this.CachedDefaultCellViewerManager.CellViewer, defaultViewer ) ) ) )
               return this.CachedDefaultCellViewerManager;
            else
            {
               if( defaultViewer == null )
                  return null;
               else
                  return new CellViewerManager( defaultViewer );
            }
         }
      }

      /// <summary>
      /// Detaches the stored manager's control from its parent before dropping the manager, so the
      /// control is no longer hosted where it was. It then releases the cached default so it is
      /// rebuilt on the next lookup, removes the value, repaints and raises the event.
      /// </summary>
      public void ResetCellViewerManager()
      {
         if( this.IsPropertyDefined( Column.CellViewerManagerPropertyKey ) )
         {
            CellViewerManager cellViewerManager = this.GetPropertyValue( Column.CellViewerManagerPropertyKey ) as CellViewerManager;

            if( cellViewerManager != null )
            {
               if( cellViewerManager.Control != null )
                  cellViewerManager.Control.Parent = null;
            }
            this.DisposeCachedDefaultCellViewerManagerIfNeeded();

            this.RemovePropertyValue( Column.CellViewerManagerPropertyKey );
            this.SmartInvalidate( true, true );
            this.OnCellViewerManagerChanged( EventArgs.Empty );
         }
      }

      private bool ShouldSerializeCellViewerManager()
      {
         return this.IsPropertyDefined( Column.CellViewerManagerPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the CellViewerManager property is changed" )]
      public event EventHandler CellViewerManagerChanged
      {
         add
         {
            AddHandler( Column.CellViewerManagerChangedEventKey, value );
         }
         remove
         {
            RemoveHandler( Column.CellViewerManagerChangedEventKey, value );
         }
      }

      protected virtual void OnCellViewerManagerChanged( EventArgs e )
      {
         RaiseEvent( Column.CellViewerManagerChangedEventKey, e );
      }

      /// <summary>
      /// Unlike the editor version, the outgoing stored manager's control is detached from its
      /// parent before the new value is applied. A repaint is also requested for every accepted
      /// value. Passing the shared CellViewerManager.DefaultCellViewerManager turns the call into a
      /// reset, after the old control has already been detached.
      /// </summary>
      private void SetCellViewerManager( CellViewerManager value )
      {
         if( this.IsPropertyDefined( Column.CellViewerManagerPropertyKey ) )
         {
            object oldValue = this.GetPropertyValue( Column.CellViewerManagerPropertyKey );

            if( object.ReferenceEquals( value, oldValue ) )
               return;

            CellViewerManager oldCellViewerManager = oldValue as CellViewerManager;
            if( oldCellViewerManager != null && oldCellViewerManager.Control != null )
               oldCellViewerManager.Control.Parent = null;
         }

         if( object.ReferenceEquals( value, CellViewerManager.DefaultCellViewerManager ) )
         {
            this.ResetCellViewerManager();
            return;
         }

         this.SetPropertyValue( Column.CellViewerManagerPropertyKey, value );
         this.SmartInvalidate( true, true );
         this.OnCellViewerManagerChanged( EventArgs.Empty );
      }

      /// <summary>
      /// Uses the same two-stage lookup as UpdateCachedDefaultCellEditor, through
      /// CellViewerManagerMapping and its DefaultViewerManager. A manager of the default type is
      /// created only when the cache is not owned by the mapping.
      /// </summary>
      private void UpdateCachedDefaultCellViewer()
      {
         GridControl gc = this.GridControl;
         if( gc != null )
         {
            CellViewerManagerDictionary cellViewerManagerList = gc.CellViewerManagerMapping;

            CellViewerManager cellViewerManager = null;
            cellViewerManager = cellViewerManagerList[m_dataType];
            if( cellViewerManager == null )
               cellViewerManager = cellViewerManagerList.DefaultViewerManager;

            if( cellViewerManager == null )
            {
               if( this.CachedDefaultCellViewerManagerFromViewerManagerList == true )
                  this.DisposeCachedDefaultCellViewerManagerIfNeeded();
            }
            else
               this.SetCachedDefaultCellViewerManager( cellViewerManager, true );
         }
         else
         {
            if( this.CachedDefaultCellViewerManagerFromViewerManagerList == true )
               this.DisposeCachedDefaultCellViewerManagerIfNeeded();
         }

         // Not found in the manager list: use the default manager type.
         if( this.CachedDefaultCellViewerManagerFromViewerManagerList == false )
         {
            bool supportCellViewerManager = CellViewerManagerCore.SupportsCellViewerManager( this.GridControl );

            Type defaultCellViewer;
            if( supportCellViewerManager == true )
               defaultCellViewer = CellViewerManagerCore.GetDefaultViewerManagerType( m_dataType );
            else
               defaultCellViewer = CellViewerManagerCore.GetDefaultIViewerManagerType( m_dataType );

            if( defaultCellViewer == null )
            {
               if( this.CachedDefaultCellViewerManager != null )
                  this.DisposeCachedDefaultCellViewerManagerIfNeeded();
            }
            else
            {
               // Make sure the type are the same, otherwise delete it.
               if( ( this.CachedDefaultCellViewerManager == null ) || ( this.CachedDefaultCellViewerManager.GetType() != defaultCellViewer ) )
               {
                  // A new manager replaces the cache only when the cache is empty or its type
                  // differs from the chosen default type, so repeated refreshes keep the same
                  // created instance.
                  if( supportCellViewerManager == true )
                     this.SetCachedDefaultCellViewerManager( CellViewerManagerCore.CreateDefaultCellViewerManager( m_dataType, gc ), false );
                  else
                     this.SetCachedDefaultCellViewerManager( CellViewerManagerCore.CreateDefaultICellViewerManager( m_dataType ), false );
               }
            }
         }
      }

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
      /// Same order as the editor version: release the old cache, store the new manager and its
      /// flag, then register a created manager in the static reference table.
      /// </summary>
      private void SetCachedDefaultCellViewerManager( Xceed.Grid.Viewers.CellViewerManager cellViewerManager, bool fromViewerManagerList )
      {
         this.DisposeCachedDefaultCellViewerManagerIfNeeded();

         _cachedDefaultCellViewerManager = cellViewerManager;
         _cachedFromViewerManagerList = fromViewerManagerList;

         this.AddCachedDefaultCellViewerManagerToDisposeIfNeeded();
      }

      private void AddCachedDefaultCellViewerManagerToDisposeIfNeeded()
      {
         // By default, the cached Manager will be disposed with the Control (its parent).
         // However, if it does not have a parent, it must be added to the list of items to
         // dispose with the Column.
         if( this.CachedDefaultCellViewerManagerFromViewerManagerList == true )
            return;

         Column.AddCachedManagerNotFromManagerList( _cachedDefaultCellViewerManager );
      }

      /// <summary>
      /// Releases this column's reference to a created viewer manager, disposing it if no other
      /// column holds it. Then both fields are cleared.
      /// </summary>
      private void DisposeCachedDefaultCellViewerManagerIfNeeded()
      {
         if( this.CachedDefaultCellViewerManagerFromViewerManagerList == false )
            Column.DisposeCachedManagerNotFromManagerList( _cachedDefaultCellViewerManager );

         _cachedFromViewerManagerList = false;
         _cachedDefaultCellViewerManager = null;
      }

      private Xceed.Grid.Viewers.CellViewerManager _cachedDefaultCellViewerManager = null;
      private bool _cachedFromViewerManagerList = false;

      /// <summary>
      /// This key is internal rather than private, so other code in the assembly can read the
      /// stored viewer manager through the property store.
      /// </summary>
      internal static readonly object CellViewerManagerPropertyKey = new object();
      private static readonly object CellViewerManagerChangedEventKey = new object();

      #endregion

      #region NullValue Property Property

      [Browsable( false )]
      [ApplyToDesigner( false )]
      [Category( "Behavior" )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      [Description( "The null (Nothing in Visual Basic) value of the column." )]
      public object NullValue
      {
         // Values are compared with object.Equals, so assigning a boxed 0 over a stored boxed 0 is
         // skipped. Unlike NullText, null can be stored explicitly here.
         get
         {
            object valeur = this.GetPropertyValue( Column.NullValuePropertyKey );
            if( valeur != PropertyNotSetObject )
               return valeur;
            else
               return this.DefaultNullValue;
         }
         set
         {
            if( this.IsPropertyDefined( Column.NullValuePropertyKey ) && object.Equals( value, this.GetPropertyValue( Column.NullValuePropertyKey ) ) )
               return;

            this.SetPropertyValue( Column.NullValuePropertyKey, value );

            this.SmartInvalidate( false, true );
            this.OnNullValueChanged( EventArgs.Empty );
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
         if( this.IsPropertyDefined( Column.NullValuePropertyKey ) )
         {
            this.RemovePropertyValue( Column.NullValuePropertyKey );
            this.SmartInvalidate( false, true );
            this.OnNullValueChanged( EventArgs.Empty );
         }
      }

      private bool ShouldSerializeNullValue()
      {
         return this.IsPropertyDefined( Column.NullValuePropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the NullValue property is changed." )]
      public event EventHandler NullValueChanged
      {
         add
         {
            AddHandler( Column.NullValueChangedEventKey, value );
         }
         remove
         {
            RemoveHandler( Column.NullValueChangedEventKey, value );
         }
      }

      protected virtual void OnNullValueChanged( EventArgs e )
      {
         RaiseEvent( Column.NullValueChangedEventKey, e );
      }

      private static readonly object NullValuePropertyKey = new object();
      private static readonly object NullValueChangedEventKey = new object();

      #endregion

      #region NullText Property

      [Localizable( true )]
      [AmbientValue( null )]
      [Category( "Appearance" )]
      [ApplyToDesigner( false )]
      [Description( "The text that is displayed when the cell contains a null reference." )]
      public string NullText
      {
         get
         {
            object nullText = this.GetPropertyValue( Column.NullTextPropertyKey );
            if( nullText != PropertyNotSetObject )
               return (string)nullText;
            else
               return this.DefaultNullText;
         }
         // A null assignment is a reset request, matching AmbientValue(null), so a stored null
         // text never exists. After a reset, the getter returns DefaultNullText, which is an empty
         // string in this class.
         set
         {
            if( value == null )
            {
               this.ResetNullText();
               return;
            }

            if( this.IsPropertyDefined( Column.NullTextPropertyKey ) && value.Equals( this.GetPropertyValue( Column.NullTextPropertyKey ) ) )
               return;

            this.SetPropertyValue( Column.NullTextPropertyKey, value );

            this.SmartInvalidate( false, true );
            this.OnNullTextChanged( EventArgs.Empty );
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
         if( this.IsPropertyDefined( Column.NullTextPropertyKey ) )
         {
            this.RemovePropertyValue( Column.NullTextPropertyKey );
            this.SmartInvalidate( false, true );
            this.OnNullTextChanged( EventArgs.Empty );
         }
      }

      private bool ShouldSerializeNullText()
      {
         return this.IsPropertyDefined( Column.NullTextPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the NullText property is changed." )]
      public event EventHandler NullTextChanged
      {
         add
         {
            AddHandler( Column.NullTextChangedEventKey, value );
         }
         remove
         {
            RemoveHandler( Column.NullTextChangedEventKey, value );
         }
      }

      protected virtual void OnNullTextChanged( EventArgs e )
      {
         RaiseEvent( Column.NullTextChangedEventKey, e );
      }

      private static readonly object NullTextPropertyKey = new object();
      private static readonly object NullTextChangedEventKey = new object();

      #endregion

      #region SortDirection Property

      [Category( "Data" )]
      [ApplyToDesigner( true )]
      [Description( "Indicates the direction in which the column is sorted." )]
      public SortDirection SortDirection
      {
         get
         {
            object value = this.GetPropertyValue( Column.SortDirectionPropertyKey );

            if( value != PropertyNotSetObject )
               return (SortDirection)value;
            else
               return this.DefaultSortDirection;
         }
         // Skips only a stored equal value. Anything else goes through SetSortDirection with list
         // adjustment, so the grid's SortedColumns stays in step.
         set
         {
            if( this.IsPropertyDefined( Column.SortDirectionPropertyKey ) && ( value.Equals( this.GetPropertyValue( Column.SortDirectionPropertyKey ) ) ) )
               return;

            this.SetSortDirection( value, true );
         }
      }

      protected virtual SortDirection DefaultSortDirection
      {
         get
         {
            return Xceed.Grid.SortDirection.None;
         }
      }

      /// <summary>
      /// Applies the default through SetSortDirection first, which may remove the column from
      /// SortedColumns, resort and raise the event; only then is the stored value removed. Example:
      /// a stored Ascending with a default of None takes the column out of the sorted list, then
      /// drops the key.
      /// </summary>
      public void ResetSortDirection()
      {
         if( this.IsPropertyDefined( Column.SortDirectionPropertyKey ) )
         {
            this.SetSortDirection( this.DefaultSortDirection, true );
            this.RemovePropertyValue( Column.SortDirectionPropertyKey );
         }
      }

      private bool ShouldSerializeSortDirection()
      {
         return this.IsPropertyDefined( Column.SortDirectionPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the SortDirection property is changed." )]
      public event EventHandler SortDirectionChanged
      {
         add
         {
            AddHandler( Column.SortDirectionChangedEventKey, value );
         }
         remove
         {
            RemoveHandler( Column.SortDirectionChangedEventKey, value );
         }
      }

      protected virtual void OnSortDirectionChanged( EventArgs e )
      {
         RaiseEvent( Column.SortDirectionChangedEventKey, e );
      }

      /// <summary>
      /// When adjustSortedColumnList is true and the column is in a grid, membership changes go
      /// through SortedColumns. A new Ascending or Descending sort adds the column there, and None
      /// on a sorted column removes it; in both cases this method returns without storing anything.
      /// Otherwise the value is stored here. That covers a direction change on a column already
      /// sorted, None on an unsorted column, a detached column, or a call with the flag false.
      /// </summary>
      internal void SetSortDirection( SortDirection sortDirection, bool adjustSortedColumnList )
      {
         bool handled = false;

         // NOTE: It is neccessary to update the sorted column list before trying to change
         //        the global variables since symbols could very well be resynchronised.
         if( adjustSortedColumnList == true )
         {
            DetailGrid detailGrid = this.ParentGrid;
            if( detailGrid != null )
            {
               int sortIndex = detailGrid.SortedColumns.IndexOf( this );
               if( sortIndex == -1 )
               {
                  switch( sortDirection )
                  {
                     case SortDirection.None:
                        break;
                     case SortDirection.Ascending:
                        detailGrid.SortedColumns.Add( this, true );
                        handled = true;
                        break;
                     case SortDirection.Descending:
                        detailGrid.SortedColumns.Add( this, false );
                        handled = true;
                        break;
                     default:
                        // A value outside the enumeration throws before any state changes.
                        throw new Xceed.Grid.GridInternalException( "An unexpected value was passed as the SortDirection parameter : " + sortDirection.ToString() + "." );
                  }
               }
               else
               {
                  switch( sortDirection )
                  {
                     case Xceed.Grid.SortDirection.Ascending:
                     case Xceed.Grid.SortDirection.Descending:
                        break;
                     case Xceed.Grid.SortDirection.None:
                        detailGrid.SortedColumns.Remove( this );
                        handled = true;
                        break;
                     default:
                        throw new Xceed.Grid.GridInternalException( "An unexpected value was passed as the SortDirection parameter : " + sortDirection.ToString() + "." );
                  }
               }
            }
         }

         if( handled == true )
            return;

         // Records whether a value was stored and what the effective old value was. The catch
         // block can then restore the exact previous state, including the unset case.
         bool isPropertyDefined = this.IsPropertyDefined( Column.SortDirectionPropertyKey );
         SortDirection oldValue = this.SortDirection;
         this.SetPropertyValue( Column.SortDirectionPropertyKey, sortDirection );

         try
         {
            // Rows are resorted, and a group level on the same field follows the new direction,
            // only when the effective value changes. The change event is raised either way.
            if( oldValue != sortDirection )
            {
               DetailGrid detailGrid = this.ParentGrid;
               if( detailGrid != null )
               {
                  detailGrid.ResortDataRows();

                  GroupLevel groupbyLevel = this.FindGroupLevel( this.FieldName );

                  if( groupbyLevel != null )
                     groupbyLevel.SortDirection = sortDirection;
               }

            }

            this.OnSortDirectionChanged( EventArgs.Empty );
         }
         catch
         {
            // A failure in resorting, in the group level update or in a handler rolls back the
            // stored value before rethrowing. The sorted column list is not touched on this path.
            if( isPropertyDefined == true )
               this.SetPropertyValue( Column.SortDirectionPropertyKey, oldValue );
            else
               this.RemovePropertyValue( Column.SortDirectionPropertyKey );

            throw;
         }
      }

      private static readonly object SortDirectionPropertyKey = new object();
      private static readonly object SortDirectionChangedEventKey = new object();

      #endregion

      #region FieldName Property

      [Category( "Data" )]
      [Description( "The field name of the column." )]
      public string FieldName
      {
         get
         {
            return m_fieldName;
         }
      }

      /// <summary>
      /// In a grid, the name must not belong to another column. The column's own name is allowed,
      /// so renaming to the current name passes. The list is told the new name while m_fieldName
      /// still holds the old one. Outside a grid, any value is stored without checks, including
      /// null or empty; Initialize is where those are rejected.
      /// </summary>
      [EditorBrowsable( EditorBrowsableState.Never )]
      [Browsable( false )]
      public void SetFieldName( string value )
      {
         DetailGrid detailGrid = this.ParentGrid;
         if( detailGrid != null )
         {
            ColumnList columns = detailGrid.Columns;
            int valueIndex = columns.IndexOf( value );
            if( valueIndex >= 0 && columns[ valueIndex ] != this )
               throw new System.ArgumentException( "FieldName must be unique within a grid." );

            columns.UpdateColumnName( this, value );
         }

         m_fieldName = value;
      }

      private string m_fieldName = string.Empty;

      #endregion

      #region Title Property

      [Localizable( true )]
      [AmbientValue( null )]
      [Category( "Appearance" )]
      [ApplyToDesigner( true )]
      [Description( "The title of the column." )]
      public string Title
      {
         get
         {
            object value = this.GetPropertyValue( Column.TitlePropertyKey );
            if( value != PropertyNotSetObject )
               return (string)value;
            else
               return this.DefaultTitle;
         }
         set
         {
            if( value == null )
            {
               this.ResetTitle();
               return;
            }

            if( this.IsPropertyDefined( Column.TitlePropertyKey ) && value.Equals( this.GetPropertyValue( Column.TitlePropertyKey ) ) )
               return;

            this.SetPropertyValue( Column.TitlePropertyKey, value );
            this.SmartInvalidate( false, true );
            this.OnTitleChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// The title follows the field name until a title is set, so renaming an untitled column also
      /// changes its displayed title.
      /// </summary>
      protected virtual string DefaultTitle
      {
         get
         {
            return this.FieldName;
         }
      }

      public void ResetTitle()
      {
         if( this.IsPropertyDefined( Column.TitlePropertyKey ) )
         {
            this.RemovePropertyValue( Column.TitlePropertyKey );
            this.SmartInvalidate( false, true );
            this.OnTitleChanged( EventArgs.Empty );
         }
      }

      private bool ShouldSerializeTitle()
      {
         return this.IsPropertyDefined( Column.TitlePropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the Title property is changed." )]
      public event EventHandler TitleChanged
      {
         add
         {
            AddHandler( Column.TitleChangedEventKey, value );
         }
         remove
         {
            RemoveHandler( Column.TitleChangedEventKey, value );
         }
      }

      protected virtual void OnTitleChanged( EventArgs e )
      {
         RaiseEvent( Column.TitleChangedEventKey, e );
      }

      private static readonly object TitlePropertyKey = new object();
      private static readonly object TitleChangedEventKey = new object();

      #endregion

      #region Width Property

      [AmbientValue( System.Int32.MinValue )]
      [Localizable( true )]
      [ApplyToDesigner( true )]
      [Category( "Appearance" )]
      [Description( "The width of the column in pixels." )]
      public int Width
      {
         get
         {
            object value = this.GetPropertyValue( Column.WidthPropertyKey );
            if( value != PropertyNotSetObject )
               return (int)value;
            else
               return this.DefaultWidth;
         }
         set
         {
            if( value == int.MinValue )
            {
               this.ResetWidth();
               return;
            }

            if( this.IsPropertyDefined( Column.WidthPropertyKey ) && value.Equals( this.GetPropertyValue( Column.WidthPropertyKey ) ) )
               return;

            // Example: with MinWidth 20 and MaxWidth -1, a value of 10 throws and 5000 is
            // accepted. With MaxWidth 300, a value of 301 throws.
            int minWidth = this.MinWidth;
            int maxWidth = this.MaxWidth;

            if( ( value < minWidth ) || ( ( maxWidth != -1 ) && ( value > maxWidth ) ) )
               throw new System.ArgumentOutOfRangeException( "Width", value, "The width of the column must be greater than or equal to MinWidth and less than or equal to MaxWidth." );

            this.SetPropertyValue( Column.WidthPropertyKey, value );

            DetailGrid parentGrid = this.ParentGrid;
            if( parentGrid != null )
               parentGrid.UpdateRectangles();

            this.OnWidthChanged( EventArgs.Empty );
         }
      }

      protected virtual int DefaultWidth
      {
         get
         {
            return 100;
         }
      }

      public void ResetWidth()
      {
         if( this.IsPropertyDefined( Column.WidthPropertyKey ) )
         {
            this.RemovePropertyValue( Column.WidthPropertyKey );

            DetailGrid parentGrid = this.ParentGrid;
            if( parentGrid != null )
               parentGrid.UpdateRectangles();

            this.OnWidthChanged( EventArgs.Empty );
         }
      }

      private bool ShouldSerializeWidth()
      {
         return this.IsPropertyDefined( Column.WidthPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the Width property is changed." )]
      public event EventHandler WidthChanged
      {
         add
         {
            AddHandler( Column.WidthChangedEventKey, value );
         }
         remove
         {
            RemoveHandler( Column.WidthChangedEventKey, value );
         }
      }

      protected virtual void OnWidthChanged( EventArgs e )
      {
         RaiseEvent( Column.WidthChangedEventKey, e );
      }

      private static readonly object WidthPropertyKey = new object();
      private static readonly object WidthChangedEventKey = new object();

      #endregion

      #region MinWidth Property

      [Description( "The minimum width of the column, in pixels." )]
      [Localizable( true )]
      [ApplyToDesigner( true )]
      [Category( "Behavior" )]
      [RefreshProperties( RefreshProperties.All )]
      [AmbientValue( System.Int32.MinValue )]
      public int MinWidth
      {
         get
         {
            object value = this.GetPropertyValue( Column.MinWidthPropertyKey );
            if( value != PropertyNotSetObject )
               return (int)value;
            else
               return this.DefaultMinWidth;
         }
         set
         {
            if( value == int.MinValue )
            {
               this.ResetMinWidth();
               return;
            }

            if( this.IsPropertyDefined( Column.MinWidthPropertyKey ) && value.Equals( this.GetPropertyValue( Column.MinWidthPropertyKey ) ) )
               return;

            if( value < 0 )
               throw new System.ArgumentOutOfRangeException( "MinWidth", value, "The value of the MinWidth property cannot be less than 0." );

            this.SetPropertyValue( Column.MinWidthPropertyKey, value );

            // MaxWidth must be raised before Width, because the Width setter rejects values above
            // MaxWidth. Example: with MaxWidth 120 and Width 100, setting MinWidth to 150 first
            // raises MaxWidth to 150 and then Width to 150. Raising Width first would throw.
            int minWidthValue = this.MinWidth;
            int maxWidthValue = this.MaxWidth;
            if( maxWidthValue != -1 )
            {
               if( minWidthValue > maxWidthValue )
                  this.MaxWidth = minWidthValue;
            }

            if( minWidthValue > this.Width )
               this.Width = minWidthValue;

            this.OnMinWidthChanged( EventArgs.Empty );
         }
      }

      protected virtual int DefaultMinWidth
      {
         get
         {
            return 0;
         }
      }

      /// <summary>
      /// After removal, the default (0 in this class) takes effect and the same adjustments run.
      /// With a default of 0, neither adjustment can trigger for a valid width.
      /// </summary>
      public void ResetMinWidth()
      {
         if( this.IsPropertyDefined( Column.MinWidthPropertyKey ) )
         {
            this.RemovePropertyValue( Column.MinWidthPropertyKey );

            int minWidthValue = this.MinWidth;
            int maxWidthValue = this.MaxWidth;
            if( maxWidthValue != -1 )
            {
               if( minWidthValue > maxWidthValue )
                  this.MaxWidth = minWidthValue;
            }

            if( minWidthValue > this.Width )
               this.Width = minWidthValue;

            this.OnMinWidthChanged( EventArgs.Empty );
         }
      }

      private bool ShouldSerializeMinWidth()
      {
         return this.IsPropertyDefined( Column.MinWidthPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the MinWidth property is changed." )]
      public event EventHandler MinWidthChanged
      {
         add
         {
            AddHandler( Column.MinWidthChangedEventKey, value );
         }
         remove
         {
            RemoveHandler( Column.MinWidthChangedEventKey, value );
         }
      }

      protected virtual void OnMinWidthChanged( EventArgs e )
      {
         RaiseEvent( Column.MinWidthChangedEventKey, e );
      }

      private static readonly object MinWidthPropertyKey = new object();
      private static readonly object MinWidthChangedEventKey = new object();

      #endregion

      #region MaxWidth Property

      [Description( "The maximum width of the column, in pixels." )]
      [AmbientValue( System.Int32.MinValue )]
      [Localizable( true )]
      [RefreshProperties( RefreshProperties.All )]
      [ApplyToDesigner( true )]
      [Category( "Behavior" )]
      public int MaxWidth
      {
         get
         {
            object value = this.GetPropertyValue( Column.MaxWidthPropertyKey );
            if( value != PropertyNotSetObject )
               return (int)value;
            else
               return this.DefaultMaxWidth;
         }
         set
         {
            if( value == int.MinValue )
            {
               this.ResetMaxWidth();
               return;
            }

            if( this.IsPropertyDefined( Column.MaxWidthPropertyKey ) && value.Equals( this.GetPropertyValue( Column.MaxWidthPropertyKey ) ) )
               return;


            if( value < -1 )
               throw new System.ArgumentOutOfRangeException( "MaxWidth", value, "The value of the MaxWidth property cannot be less than -1." );

            this.SetPropertyValue( Column.MaxWidthPropertyKey, value );

            int minWidthValue = this.MinWidth;
            int maxWidthValue = this.MaxWidth;
            if( maxWidthValue != -1 )
            {
               // MinWidth must be lowered before Width, because the Width setter rejects values
               // below MinWidth. Example: with MinWidth 150 and Width 200, setting MaxWidth to 100
               // lowers MinWidth to 100 and then Width to 100.
               if( maxWidthValue < minWidthValue )
                  this.MinWidth = maxWidthValue;

               if( this.Width > maxWidthValue )
                  this.Width = maxWidthValue;
            }

            this.OnMaxWidthChanged( EventArgs.Empty );
         }
      }

      protected virtual int DefaultMaxWidth
      {
         get
         {
            return -1;
         }
      }

      /// <summary>
      /// With the default of -1 in this class, removing the value leaves no upper bound, so the
      /// adjustments that follow change nothing.
      /// </summary>
      public void ResetMaxWidth()
      {
         if( this.IsPropertyDefined( Column.MaxWidthPropertyKey ) )
         {
            this.RemovePropertyValue( Column.MaxWidthPropertyKey );

            int minWidthValue = this.MinWidth;
            int maxWidthValue = this.MaxWidth;
            if( maxWidthValue != -1 )
            {
               if( maxWidthValue < minWidthValue )
                  this.MinWidth = maxWidthValue;

               if( this.Width > maxWidthValue )
                  this.Width = maxWidthValue;
            }

            this.OnMaxWidthChanged( EventArgs.Empty );
         }
      }

      private bool ShouldSerializeMaxWidth()
      {
         return this.IsPropertyDefined( Column.MaxWidthPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the MaxWidth property is changed." )]
      public event EventHandler MaxWidthChanged
      {
         add
         {
            AddHandler( Column.MaxWidthChangedEventKey, value );
         }
         remove
         {
            RemoveHandler( Column.MaxWidthChangedEventKey, value );
         }
      }

      protected virtual void OnMaxWidthChanged( EventArgs e )
      {
         RaiseEvent( Column.MaxWidthChangedEventKey, e );
      }

      private static readonly object MaxWidthPropertyKey = new object();
      private static readonly object MaxWidthChangedEventKey = new object();

      #endregion

      #region Index Property

      [Browsable( false )]
      public int Index
      {
         get
         {
            return m_index;
         }
      }

      /// <summary>
      /// Stores the position without checks or events. Index reads -1 until this is called.
      /// </summary>
      internal void SetIndex( int newPos )
      {
         m_index = newPos;
      }

      private int m_index = -1;

      #endregion

      #region VisibleIndex Property

      [MergableProperty( false )]
      [Description( "The visible position of the column." )]
      [ApplyToDesigner( true )]
      [Category( "Appearance" )]
      [Localizable( true )]
      public int VisibleIndex
      {
         get
         {
            return m_visibleIndex;
         }
         set
         {
            if( value == m_visibleIndex )
               return;

            m_visibleIndex = value;

            if( m_containingList != null )
               m_containingList.ColumnDisplayPositionChanged( this );

            this.OnVisibleIndexChanged( EventArgs.Empty );
         }
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the VisibleIndex property is changed." )]
      public event EventHandler VisibleIndexChanged
      {
         add
         {
            AddHandler( Column.VisibleIndexChangedEventKey, value );
         }
         remove
         {
            RemoveHandler( Column.VisibleIndexChangedEventKey, value );
         }
      }

      protected virtual void OnVisibleIndexChanged( EventArgs e )
      {
         RaiseEvent( Column.VisibleIndexChangedEventKey, e );
      }

      private static readonly object VisibleIndexChangedEventKey = new object();
      private int m_visibleIndex = System.Int32.MaxValue;

      #endregion

      #region SortIndex Property

      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public int SortIndex
      {
         get
         {
            DetailGrid detailGrid = this.ParentGrid;
            if( detailGrid != null )
               return detailGrid.SortedColumns.IndexOf( this );
            else
               return -1;
         }
      }

      #endregion

      #region DataComparer Property

      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public IComparer DataComparer
      {
         get
         {
            object value = this.GetPropertyValue( Column.DataComparerPropertyKey );

            if( value != PropertyNotSetObject )
               return (IComparer)value;
            else
               return this.DefaultDataComparer;
         }
         set
         {
            bool isPropertyDefined = this.IsPropertyDefined( Column.DataComparerPropertyKey );
            IComparer oldValue = this.GetPropertyValue( Column.DataComparerPropertyKey ) as IComparer;
            if( isPropertyDefined == true )
            {
               if( object.ReferenceEquals( oldValue, value ) == true )
                  return;
            }

            this.SetPropertyValue( Column.DataComparerPropertyKey, value );

            if( this.SortDirection != SortDirection.None )
            {
               DetailGrid detailGrid = this.ParentGrid;
               if( detailGrid != null )
               {
                  try
                  {
                     detailGrid.ResortDataRows();
                  }
                  catch
                  {
                     if( isPropertyDefined == true )
                        this.SetPropertyValue( Column.DataComparerPropertyKey, oldValue );
                     else
                        this.RemovePropertyValue( Column.DataComparerPropertyKey );

                     throw;
                  }
               }
            }

            this.OnDataComparerChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// A null comparer makes CompareData use its built-in ordering of nulls, DBNull and
      /// IComparable values.
      /// </summary>
      protected virtual IComparer DefaultDataComparer
      {
         get
         {
            return null;
         }
      }

      /// <summary>
      /// On a resort failure, the removed comparer is stored again before rethrowing, and
      /// DataComparerChanged is not raised.
      /// </summary>
      public void ResetDataComparer()
      {
         if( this.IsPropertyDefined( Column.DataComparerPropertyKey ) )
         {
            IComparer oldValue = this.GetPropertyValue( Column.DataComparerPropertyKey ) as IComparer;
            this.RemovePropertyValue( Column.DataComparerPropertyKey );

            if( this.SortDirection != SortDirection.None )
            {
               DetailGrid detailGrid = this.ParentGrid;
               if( detailGrid != null )
               {
                  try
                  {
                     detailGrid.ResortDataRows();
                  }
                  catch
                  {
                     this.SetPropertyValue( Column.DataComparerPropertyKey, oldValue );
                     throw;
                  }
               }
            }

            this.OnDataComparerChanged( EventArgs.Empty );
         }
      }

      private bool ShouldSerializeDataComparer()
      {
         return this.IsPropertyDefined( Column.DataComparerPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the DataComparer property is changed." )]
      public event EventHandler DataComparerChanged
      {
         add
         {
            AddHandler( Column.DataComparerChangedEventKey, value );
         }
         remove
         {
            RemoveHandler( Column.DataComparerChangedEventKey, value );
         }
      }

      protected virtual void OnDataComparerChanged( EventArgs e )
      {
         RaiseEvent( Column.DataComparerChangedEventKey, e );
      }

      private static readonly object DataComparerPropertyKey = new object();
      private static readonly object DataComparerChangedEventKey = new object();

      #endregion

      #region FormatSpecifier Property

      [AmbientValue( null )]
      [ApplyToDesigner( false )]
      [TypeConverter( "Xceed.Grid.Design.FormatSpecifierConverter, Xceed.Grid.v4.2.Design, Version=4.2.17275.15070, Culture=neutral, PublicKeyToken=ba83ff368b7563c6" )]
      [Localizable( true )]
      [Category( "Appearance" )]
      [Description( "The format that will be used to display data, in the column's cells." )]
      public string FormatSpecifier
      {
         get
         {
            object value = this.GetPropertyValue( Column.FormatSpecifierPropertyKey );

            if( value != PropertyNotSetObject )
               return (string)value;
            else
               return this.DefaultFormatSpecifier;
         }
         // Null resets, matching AmbientValue(null). The default is an empty format string.
         set
         {
            if( value == null )
            {
               this.ResetFormatSpecifier();
               return;
            }

            if( this.IsPropertyDefined( Column.FormatSpecifierPropertyKey ) && value.Equals( this.GetPropertyValue( Column.FormatSpecifierPropertyKey ) ) )
               return;

            this.SetPropertyValue( Column.FormatSpecifierPropertyKey, value );
            this.SmartInvalidate( false, true );
            this.OnFormatSpecifierChanged( EventArgs.Empty );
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
         if( this.IsPropertyDefined( Column.FormatSpecifierPropertyKey ) )
         {
            this.RemovePropertyValue( Column.FormatSpecifierPropertyKey );
            this.SmartInvalidate( false, true );
            this.OnFormatSpecifierChanged( EventArgs.Empty );
         }
      }

      private bool ShouldSerializeFormatSpecifier()
      {
         return this.IsPropertyDefined( Column.FormatSpecifierPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the FormatSpecifier property is changed." )]
      public event EventHandler FormatSpecifierChanged
      {
         add
         {
            AddHandler( Column.FormatSpecifierChangedEventKey, value );
         }
         remove
         {
            RemoveHandler( Column.FormatSpecifierChangedEventKey, value );
         }
      }

      protected virtual void OnFormatSpecifierChanged( EventArgs e )
      {
         RaiseEvent( Column.FormatSpecifierChangedEventKey, e );
      }

      private static readonly object FormatSpecifierPropertyKey = new object();
      private static readonly object FormatSpecifierChangedEventKey = new object();

      #endregion

      #region FormatProvider Property

      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public IFormatProvider FormatProvider
      {
         get
         {
            object value = this.GetPropertyValue( Column.FormatProviderPropertyKey );

            if( value != PropertyNotSetObject )
               return (IFormatProvider)value;
            else
               return this.DefaultFormatProvider;
         }
         // Providers are compared by reference, so an equivalent but distinct provider still
         // counts as a change and repaints.
         set
         {
            if( this.IsPropertyDefined( Column.FormatProviderPropertyKey ) && object.ReferenceEquals( this.GetPropertyValue( Column.FormatProviderPropertyKey ), value ) )
               return;

            this.SetPropertyValue( Column.FormatProviderPropertyKey, value );
            this.SmartInvalidate( false, true );
            this.OnFormatProviderChanged( EventArgs.Empty );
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
         if( this.IsPropertyDefined( Column.FormatProviderPropertyKey ) )
         {
            this.RemovePropertyValue( Column.FormatProviderPropertyKey );
            this.SmartInvalidate( false, true );
            this.OnFormatProviderChanged( EventArgs.Empty );
         }
      }

      private bool ShouldSerializeFormatProvider()
      {
         return this.IsPropertyDefined( Column.FormatProviderPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the FormatProvider property is changed." )]
      public event EventHandler FormatProviderChanged
      {
         add
         {
            AddHandler( Column.FormatProviderChangedEventKey, value );
         }
         remove
         {
            RemoveHandler( Column.FormatProviderChangedEventKey, value );
         }
      }

      protected virtual void OnFormatProviderChanged( EventArgs e )
      {
         RaiseEvent( Column.FormatProviderChangedEventKey, e );
      }

      private static readonly object FormatProviderPropertyKey = new object();
      private static readonly object FormatProviderChangedEventKey = new object();

      #endregion

      #region ReportStyle Property

      [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter, Xceed.Grid.v4.2.Design, Version=4.2.17275.15070, Culture=neutral, PublicKeyToken=ba83ff368b7563c6" )]
      [Category( "Appearance" )]
      [Description( "The report style of the column." )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      public new ColumnReportStyle ReportStyle
      {
         get
         {
            return (ColumnReportStyle)base.ReportStyle;
         }
      }

      /// <summary>
      /// Supplies a ColumnReportStyle bound to this column, which is the type the ReportStyle
      /// getter casts to.
      /// </summary>
      internal override Xceed.Grid.Reporting.GridElementReportStyle CreateReportStyle()
      {
         return new ColumnReportStyle( this );
      }

      #endregion

      #region DataType Property

      [Category( "Data" )]
      [Description( "The data type of the column." )]
      public Type DataType
      {
         get
         {
            return m_dataType;
         }
      }

      [Browsable( false )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      public void SetDataType( Type value )
      {
         m_dataType = value;
      }

      private Type m_dataType = null;

      #endregion

      #region ParentGrid Property

      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public sealed override DetailGrid ParentGrid
      {
         get
         {
            if( m_containingList == null )
               return null;

            return m_containingList.ParentGrid;
         }
      }

      #endregion

      #region DisplayableIndex Property

      [Browsable( false )]
      [Description( "The displayable index of the column." )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public int DisplayableIndex
      {
         get
         {
            if( ( m_paintIndex == -1 ) || ( m_containingList == null ) )
               return -1;

            if( this.Fixed == true )
               return m_paintIndex;
            else
               return m_containingList.PaintableFixedColumnCount + m_paintIndex;
         }
      }

      #endregion

      #region IsFirstDisplayable Property

      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      [Description( "Value indicating whether the first column is displayable." )]
      public bool IsFirstDisplayable
      {
         get
         {
            return m_paintIndex == 0;
         }
      }

      #endregion

      #region IsLastDisplayable Property

      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      [Description( "Value indicating whether the last column is displayable." )]
      public bool IsLastDisplayable
      {
         get
         {
            if( ( m_paintIndex != -1 ) && ( m_containingList != null ) )
            {
               int nbElements = ( this.Fixed == true ) ? m_containingList.PaintableFixedColumnCount : m_containingList.PaintableScrollingColumnCount;

               if( m_paintIndex == nbElements - 1 )
                  return true;
            }

            return false;
         }
      }

      #endregion

      #region VisibleAmbigu Property

      [EditorBrowsable( EditorBrowsableState.Never )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      [Browsable( false )]
      [Description( "Indicates if the Column is visible but without using ambient values." )]
      public bool VisibleNonAmbient
      {
         get
         {
            return this.MySelfVisible;
         }
      }

      #endregion

      #region Visible Property (new DefaultBehavior)

      protected override bool DefaultVisible
      {
         get
         {
            // when the column is bound to an IBindingList (but not byte[])
            // we should be hidden by default
            if( ( m_dataType != null ) && ( Column.IListType.IsAssignableFrom( m_dataType ) ) )
            {
               // byte[] is also an IList, so it passes the first test, but it stays visible by
               // default.
               if( Column.ByteArrayType.IsAssignableFrom( m_dataType ) == true )
                  return true;

               return false;
            }

            return true;
         }
      }

      #endregion

      #region ReadOnly Property (new DefaultBehavior)

      /// <summary>
      /// Any list type, byte[] included, is read-only by default.
      /// </summary>
      protected override bool DefaultReadOnly
      {
         get
         {
            // when the column is bound to a list, it should be read-only by default
            if( ( m_dataType != null ) && ( Column.IListType.IsAssignableFrom( m_dataType ) ) )
               return true;

            return false;
         }
      }

      [Browsable( false )]
      public override bool IsReadOnlyAmbient
      {
         get
         {
            if( base.IsReadOnlyAmbient == true )
            {
               if( ( m_dataType != null ) && ( Column.IListType.IsAssignableFrom( m_dataType ) == true ) )
                  return false;

               return true;
            }

            return false;
         }
      }

      #endregion

      #region Methods

      #region AmbientParent Property

      /// <summary>
      /// Ambient lookups go to the parent grid, so a detached column has no ambient parent.
      /// </summary>
      public sealed override GridElement AmbientParent
      {
         get
         {
            return this.ParentGrid;
         }
      }

      #endregion

      #region BringIntoView() Method

      /// <summary>
      /// Throws when the column is in no grid; otherwise the grid's paint manager scrolls the
      /// column into view.
      /// </summary>
      public sealed override void BringIntoView()
      {
         GridControl gridControl = this.GridControl;
         if( gridControl == null )
            throw new InvalidOperationException( "An attempt was made to bring into view a column that does not belong to a grid." );

         gridControl.PaintManager.BringColumnIntoView( this );
      }

      #endregion

      #region SetVisibleCore Method

      /// <summary>
      /// Compares paintability before and after the base change, and tells the list only when it
      /// differs. A fixed column triggers a display position update, and a scrolling column
      /// triggers a scrolling-column change with its paint index.
      /// </summary>
      protected sealed override void SetVisibleCore( Xceed.Grid.GridElement.AmbientBool visible )
      {
         bool oldVisible = this.GetPaintableAssumingParentIsPaintable();

         base.SetVisibleCore( visible );

         bool newVisible = this.GetPaintableAssumingParentIsPaintable();

         if( ( oldVisible != newVisible ) && ( m_containingList != null ) )
         {
            if( this.Fixed == true )
            {
               m_containingList.ColumnDisplayPositionChanged( this );
            }
            else
            {
               m_containingList.InvokePaintableScrollingColumnChanged( this, this.PaintIndex, true, m_containingList.PaintableScrollingColumnCount );
            }
         }
      }

      #endregion SetVisibleCore Method

      #region CreateInstance Method

      /// <summary>
      /// Copies through the template constructor. A subclass that does not override this method
      /// gets a plain Column back.
      /// </summary>
      protected internal virtual Column CreateInstance()
      {
         return new Column( this );
      }

      #endregion CreateInstance Method

      #region GetCanBePaintableAssumingParentIsPaintable Method

      [System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
      internal override bool GetCanBePaintableAssumingParentIsPaintable()
      {
         if( m_dataIndex == -1 )
            return false;

         return base.GetCanBePaintableAssumingParentIsPaintable();
      }

      #endregion

      #region GetPaintableAssumingParentIsPaintable Method

      [System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
      internal override bool GetPaintableAssumingParentIsPaintable()
      {
         if( m_containingList == null )
            return false;

         DetailGrid detailGrid = m_containingList.ParentGrid;
         if( detailGrid == null )
            return false;

         if( ( m_dataIndex == -1 ) && ( detailGrid.ShowUnlinkedColumns == false ) )
            return false;

         return base.GetPaintableAssumingParentIsPaintable();
      }

      #endregion

      #region GetFittedWidth() Methods

      /// <summary>
      /// Graphics are taken from the grid's paint manager and released in the finally block even if
      /// measuring throws. With no grid, no paint manager or no graphics, InvalidOperationException
      /// is thrown before anything is acquired.
      /// </summary>
      public int GetFittedWidth()
      {
         PaintManager paintManager = null;

         GridControl gridControl = this.GridControl;
         Graphics graphics = null;

         if( gridControl != null )
         {
            paintManager = gridControl.PaintManager;
            if( paintManager != null )
               graphics = paintManager.GetGraphics();
         }

         if( graphics == null )
            throw new System.InvalidOperationException( "The column must be associated with a GridControl." );

         try
         {
            return this.GetFittedWidth( AutoWidthMode.None, graphics, false );
         }
         finally
         {
            paintManager.ReleaseGraphics();
         }
      }

      /// <summary>
      /// The result starts at MinWidth, or 0 when MinWidth is -1, and is raised to the width
      /// measured in the grid. Example: with MinWidth 40, a measured width of 120 gives 120 and a
      /// measured width of 30 gives 40. A detached column returns just the minimum.
      /// </summary>
      protected int GetFittedWidth( AutoWidthMode mode, Graphics graphics, bool printing )
      {
         if( graphics == null )
            throw new System.ArgumentNullException( "graphics" );

         int minWidth = this.MinWidth;
         int result = ( minWidth != -1 ) ? minWidth : 0;

         int thisIndex = this.Index;

         DetailGrid detailGrid = this.ParentGrid;
         if( detailGrid != null )
         {
            int currentWidth;
            // For a synchronized root, the width is the widest value across every instance of that
            // detail grid under the master's rows, not only the root grid itself.
            if( detailGrid.IsSynchronizedRoot( null ) )
               currentWidth = this.GetFittedWidthOfSynchronizedDetail( detailGrid, thisIndex, AutoWidthMode.None, graphics, printing );
            else
               currentWidth = detailGrid.GetColumnFittedWidth( thisIndex, AutoWidthMode.None, graphics, printing );

            if( currentWidth > result )
               result = currentWidth;
         }

         return result;
      }

      #endregion

      #region CompareData Method

      internal int CompareData( object x, object y )
      {
         return Column.CompareData( this.DataComparer, x, y );
      }

      /// <summary>
      /// A non-null comparer decides alone, after a shortcut for the same reference. Without a
      /// comparer, null and DBNull count as equal and sort before every other value. Next, x's
      /// IComparable is used, then y's with the sign reversed. Values with neither count as equal.
      /// </summary>
      internal static int CompareData( IComparer dataComparer, object x, object y )
      {
         if( dataComparer != null )
         {
            // The == operator on objects compares references, so two boxed equal numbers still go
            // to the comparer.
            if( x == y )
               return 0;
            else
               return dataComparer.Compare( x, y );
         }
         else
         {
            // Examples: null against 5 gives -1, DBNull against null gives 0, and 5 against null
            // gives 1.
            if( ( x == null ) || ( x == System.DBNull.Value ) )
            {
               if( ( y == null ) || ( y == System.DBNull.Value ) )
                  return 0;
               else
                  return -1;
            }

            if( ( y == null ) || ( y == System.DBNull.Value ) )
               return 1;

            IComparable comparable = x as IComparable;
            if( comparable != null )
               return comparable.CompareTo( y );

            // The sign is reversed so the result still describes x relative to y. Example: if
            // y.CompareTo(x) returns 1, the result is -1, meaning x sorts first.
            comparable = y as IComparable;
            if( comparable != null )
               return -1 * comparable.CompareTo( x );

            return 0;
         }
      }

      #endregion CompareData Method

      #region ContainingList Property

      internal Xceed.Grid.Collections.ColumnList ContainingList
      {
         get
         {
            return m_containingList;
         }
         // A column cannot move straight from one list to another; it must be set to null first.
         // Paintability is compared before and after the change, and the list concerned is told
         // only when it differs.
         set
         {
            if( m_containingList != null && value != null && value != m_containingList )
               throw new InvalidOperationException( "An attempt was made to add a column to the grid that already exists in a grid." );

            if( m_containingList == value )
               return;

            bool oldVisible = this.GetPaintableAssumingParentIsPaintable();

            // This starts as the old list, so a removal, where m_containingList becomes null,
            // still notifies the list being left. On an addition it is replaced by the new list.
            ColumnList invokeObject = m_containingList;

            m_containingList = value;

            if( this.GetPaintableAssumingParentIsPaintable() != oldVisible )
            {
               if( m_containingList != null )
                  invokeObject = m_containingList;

               if( this.Fixed == true )
               {
                  invokeObject.ColumnDisplayPositionChanged( this );
               }
               else
               {
                  invokeObject.InvokePaintableScrollingColumnChanged( this, this.PaintIndex, true, invokeObject.PaintableScrollingColumnCount );
               }
            }
         }
      }

      internal Xceed.Grid.Collections.ColumnList FuturContainingList
      {
         get
         {
            return m_futurContainingList;
         }
         // Same rule as ContainingList: a pending list can be cleared or set again, but not
         // switched directly to a different list.
         set
         {
            if( m_futurContainingList != null && value != null && value != m_futurContainingList )
               throw new InvalidOperationException( "An attempt was made to add a column to the grid that already exists in a grid." );

            m_futurContainingList = value;
         }
      }

      private Xceed.Grid.Collections.ColumnList m_containingList = null;
      private Xceed.Grid.Collections.ColumnList m_futurContainingList = null;

      #endregion

      #region PaintIndex Property

      /// <summary>
      /// A position within the fixed or scrolling group, with no checks. -1 means the column is not
      /// painted, and DisplayableIndex and IsLastDisplayable treat it that way.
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

      private int m_paintIndex = -1;

      #endregion

      #region DataIndex Property

      internal int DataIndex
      {
         get
         {
            return m_dataIndex;
         }
         // -1 marks an unlinked column. Paintability depends on this value, so when it changes the
         // list is notified the same way as in SetVisibleCore.
         set
         {
            if( m_dataIndex == value )
               return;

            bool oldPaintable = this.GetPaintableAssumingParentIsPaintable();

            m_dataIndex = value;

            if( ( m_containingList != null ) && ( oldPaintable != this.GetPaintableAssumingParentIsPaintable() ) )
            {
               if( this.Fixed == true )
               {
                  m_containingList.ColumnDisplayPositionChanged( this );
               }
               else
               {
                  m_containingList.InvokePaintableScrollingColumnChanged( this, this.PaintIndex, true, m_containingList.PaintableScrollingColumnCount );
               }
            }
         }
      }

      private int m_dataIndex = -1;

      #endregion

      #region GetNextPaintableColumn() Method

      /// <summary>
      /// Moves only within the column's own group, so the last fixed column has no next column even
      /// when scrolling columns follow. Example: with 2 fixed columns, the fixed column at paint
      /// index 1 returns null.
      /// </summary>
      internal Column GetNextPaintableColumn()
      {
         if( m_containingList == null )
            return null;

         int newPos = m_paintIndex + 1;

         if( this.Fixed == true )
         {
            if( newPos < m_containingList.PaintableFixedColumnCount )
               return m_containingList.GetFixedColumnFromPaintIndex( newPos );
         }
         else
         {
            if( newPos < m_containingList.PaintableScrollingColumnCount )
               return m_containingList.GetScrollingColumnFromPaintIndex( newPos );
         }

         return null;
      }

      #endregion

      #region GetPreviousPaintableColumn() Method

      /// <summary>
      /// Also stays within the group. A paint index of 0, or -1 for an unpainted column, returns
      /// null.
      /// </summary>
      internal Column GetPreviousPaintableColumn()
      {
         if( m_containingList == null )
            return null;

         int newPos = m_paintIndex - 1;

         if( newPos >= 0 )
         {
            if( this.Fixed == true )
            {
               return m_containingList.GetFixedColumnFromPaintIndex( newPos );
            }
            else
            {
               return m_containingList.GetScrollingColumnFromPaintIndex( newPos );
            }
         }

         return null;
      }


      #endregion

      #region GetFittedWidthOfSynchronizedDetail Methods

      /// <summary>
      /// Builds the path of detail indexes from the master grid down to the given grid, then
      /// measures the column in every detail grid instance reached along that path.
      /// </summary>
      private int GetFittedWidthOfSynchronizedDetail( DetailGrid synchronizedRootGrid, int columnIndex, AutoWidthMode mode, Graphics graphics, bool printing )
      {
         System.Collections.ArrayList detailGridIndex = new System.Collections.ArrayList( 4 );

         DetailGrid currentDetailGrid = synchronizedRootGrid;

         while( currentDetailGrid != null )
         {
            if( currentDetailGrid is MasterGrid )
               break;

            // Inserting at the front orders the path from the master's level down. Example: a
            // detail with index 1 inside a detail with index 0 of the master gives the path [0,
            // 1].
            detailGridIndex.Insert( 0, currentDetailGrid.Index );
            currentDetailGrid = currentDetailGrid.ParentGrid;
         }

         // An empty path means the given grid is the master itself, and this method then reports
         // 0.
         if( detailGridIndex.Count == 0 )
            return 0;

         return this.GetFittedWidthOfSynchronizedDetail( columnIndex, currentDetailGrid, detailGridIndex, 0, mode, graphics, printing );
      }

      /// <summary>
      /// At each level, every data row of the current grid is followed into its child detail at the
      /// path index for that level. Once the path is used up, the column is measured in the grid
      /// reached, and the largest result wins. A grid with no rows yields 0.
      /// </summary>
      private int GetFittedWidthOfSynchronizedDetail( int columnIndex, DetailGrid currentDetailGrid, System.Collections.ArrayList detailGridIndex, int currentLevel, AutoWidthMode mode, Graphics graphics, bool printing )
      {
         if( currentLevel != detailGridIndex.Count )
         {
            int result = 0;

            ReadOnlyDataRowList dataRows = currentDetailGrid.GetDataRowsCore();
            int dataRowsCount = dataRows.Count;

            int newLevel = currentLevel + 1;

            for( int i = 0; i < dataRowsCount; i++ )
            {
               ReadOnlyDetailGridList detailGrids = dataRows[ i ].GetDetailGridsCore();
               // Rows without a detail list are skipped rather than treated as errors.
               DetailGrid childGrid = ( detailGrids == null ) ? null : detailGrids[ (int)detailGridIndex[ currentLevel ] ];

               if( childGrid == null )
                  continue;

               int currentWidth = this.GetFittedWidthOfSynchronizedDetail( columnIndex, childGrid, detailGridIndex, newLevel, mode, graphics, printing );

               result = Math.Max( result, currentWidth );
            }

            return result;
         }
         else
         {
            return currentDetailGrid.GetColumnFittedWidth( columnIndex, mode, graphics, printing );
         }
      }

      #endregion

      #region FindGroupLevel Method

      /// <summary>
      /// Returns the first group level whose GroupBy matches the name using case-sensitive string
      /// equality, or null when there is no grid or no match.
      /// </summary>
      private GroupLevel FindGroupLevel( string fieldName )
      {
         DetailGrid parentGrid = this.ParentGrid;

         if( parentGrid != null )
         {
            foreach( GroupLevel groupLevel in parentGrid.GroupLevels )
            {
               if( groupLevel.GroupBy == fieldName )
                  return groupLevel;
            }
         }

         return null;
      }

      #endregion

      #endregion

      #region Private

      #region Static

      private static readonly Type IListType = typeof( IList );
      private static readonly Type ByteArrayType = typeof( byte[] );

      /// <summary>
      /// Counts one more holder of a created manager; the first registration enters it with a count
      /// of 1. A null manager is ignored.
      /// </summary>
      private static void AddCachedManagerNotFromManagerList( System.IDisposable manager )
      {
         if( manager == null )
            return;

         lock( mg_cachedManagerToDispose )
         {
            int count;

            if( mg_cachedManagerToDispose.TryGetValue( manager, out count ) == true )
            {
               mg_cachedManagerToDispose[ manager ] = ( count + 1 );
            }
            else
            {
               mg_cachedManagerToDispose.Add( manager, 1 );
            }
         }
      }

      /// <summary>
      /// Drops one holder. At a count of 1, the entry is removed and the manager disposed. A
      /// manager not in the table is left alone, so a second release after disposal does nothing.
      /// </summary>
      private static void DisposeCachedManagerNotFromManagerList( System.IDisposable manager )
      {
         if( manager == null )
            return;

         lock( mg_cachedManagerToDispose )
         {
            int count;

            if( mg_cachedManagerToDispose.TryGetValue( manager, out count ) == true )
            {
               if( count == 1 )
               {
                  mg_cachedManagerToDispose.Remove( manager );

                  //Dispose the control
                  manager.Dispose();
               }
               else
               {
                  mg_cachedManagerToDispose[ manager ] = ( count - 1 );
               }
            }
         }
      }

      /// <summary>
      /// Shared by all columns. It is locked on every access because the finalizer also reaches it,
      /// and finalizers run on their own thread.
      /// </summary>
      private static System.Collections.Generic.Dictionary<System.IDisposable, int> mg_cachedManagerToDispose = new System.Collections.Generic.Dictionary<IDisposable, int>();

      #endregion

      #endregion
   }
}
