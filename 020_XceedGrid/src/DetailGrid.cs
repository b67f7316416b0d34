using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid.Collections;

namespace Xceed.Grid
{
	#region DetailGrid Class

	/// <summary>
	/// The attributes only steer design-time tooling: the class is kept off the toolbox, and the
	/// designer, default event and default property apply in the forms designer. Runtime behaviour
	/// is defined by the members below.
	/// </summary>
	[DefaultEvent( "AddingDataRow" )]
	[Description( "Represents a grid that is used to display detail data in a hierarchical master/detail grid." )]
	[ToolboxItem( false )]
	[Designer( "Xceed.Grid.Design.DetailGridDesigner,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
	[DefaultProperty( "DataSource" )]
	public class DetailGrid : Xceed.Grid.GroupBase, System.ComponentModel.ISupportInitialize
	{
		/// <summary>
		/// Core constructor that every public constructor funnels into. A null margin row or
		/// splitter throws before any state is built. Order matters: the row template and its style
		/// list must exist before InitDetailGrid, because InitDetailGrid adds m_dataRowTemplate to
		/// the weak template list and subscribes to the style list's StyleChanged event. The margin
		/// rows are added last because InitDetailGrid is what creates the hidden header and footer
		/// lists.
		/// </summary>
		internal DetailGrid( bool followCurrencyManagerPosition, GroupMargin sideMargin, SpacerRow topMargin, SpacerRow bottomMargin, FixedColumnSplitter fixedColumnSplitter )
			: base( sideMargin )
		{
			if( topMargin == null )
				throw new ArgumentNullException( "topMargin" );

			if( bottomMargin == null )
				throw new ArgumentNullException( "bottomMargin" );

			if( fixedColumnSplitter == null )
				throw new ArgumentNullException( "fixedColumnSplitter" );

			m_fixedColumnSplitter = fixedColumnSplitter;
			// The splitter belongs to exactly one grid; it is re-parented here, and
			// CopyDetailGridFrom does the same with a fresh instance for each clone.
			m_fixedColumnSplitter.SetParentGrid( this );

			m_dataRowTemplate = new DataRow();
			m_dataRowTemplateStyles = new VisualGridElementStyleList();
			// These lists are created with this grid as owner, so m_columns.ParentGrid is this
			// grid and IsSynchronizedDetail stays false until CopyDetailGridFrom swaps in a root's
			// lists.
			m_sortedColumns = new SortedColumnList( this );
			m_columns = new ColumnList( this );
			m_groupTemplates = new GroupTemplateList( this, true );
			m_detailGridTemplates = new DetailGridTemplateList( this );
			m_groupLevels = new GroupLevelList();

			// Creates the data manager, the hidden header and footer lists, the working template
			// lists and the weak row-template list.
			this.InitDetailGrid( followCurrencyManagerPosition );

			// TopMargin and BottomMargin read index 0 of these lists, so the margin rows must be
			// the first hidden header and footer rows; GetFirstList and GetLastList also start and
			// end traversal on these lists.
			m_hiddenHeaderRows.Add( topMargin );
			m_hiddenFooterRows.Add( bottomMargin );
		}

		/// <summary>
		/// Parameterless constructor with a fresh side margin, two spacer rows and a splitter. The
		/// grid does not follow the currency manager position.
		/// </summary>
		public DetailGrid()
			: this( false, new DetailGridMargin(), new SpacerRow(), new SpacerRow(), new FixedColumnSplitter() )
		{
		}

		/// <summary>
		/// Uses caller-supplied margins with a new splitter. The margins are not copied, so the
		/// same row objects must not be handed to two grids.
		/// </summary>
		public DetailGrid( GroupMargin sideMargin, SpacerRow topMargin, SpacerRow bottomMargin )
			: this( false, sideMargin, topMargin, bottomMargin, new FixedColumnSplitter() )
		{
		}

		/// <summary>
		/// Like the three-margin overload, but the caller also supplies the splitter, which is
		/// re-parented to this grid.
		/// </summary>
		public DetailGrid( GroupMargin sideMargin, SpacerRow topMargin, SpacerRow bottomMargin, FixedColumnSplitter fixedColumnSplitter )
			: this( false, sideMargin, topMargin, bottomMargin, fixedColumnSplitter )
		{
		}

		/// <summary>
		/// Cloning constructor, reached through CreateInstance. The base copies element-level state
		/// from the template, and CopyDetailGridFrom then copies the detail-specific structure. A
		/// non-null synchronizationRoot makes the clone share that root's columns, sort, groups and
		/// detail templates instead of receiving copies.
		/// </summary>
		protected DetailGrid( DetailGrid template, DetailGrid synchronizationRoot ) 
			: base( template )
		{
			this.CopyDetailGridFrom( template, synchronizationRoot );
		}

		/// <summary>
		/// Runs only the base constructor. No list, data manager or splitter is created here, so
		/// the caller must supply all of them before any member below is used.
		/// </summary>
		internal DetailGrid( bool minimumContentForMasterGridClonning )
			: base( minimumContentForMasterGridClonning )
		{
		}

		/// <summary>
		/// Builds this grid's structure from a template. The splitter, row template, styles and
		/// hidden rows are always cloned. The column, sort, group, group-level and detail-template
		/// lists are either shared with synchronizationRoot or deep-copied from the template.
		/// Finally the row template is detached from the template's, and the data binding is copied
		/// without raising events, so no rows are read here.
		/// </summary>
		internal void CopyDetailGridFrom( DetailGrid template, DetailGrid synchronizationRoot )
		{
			// A template in the middle of BeginInit/EndInit may hold half-applied columns,
			// grouping or sort state, so cloning it is refused rather than copying that state.
			if( template.InBatchInitialization )
				throw new System.InvalidOperationException( "An attempt was made to build a detail grid while the template is in batch initialization." );

			// Each clone gets its own splitter instance, tied to the clone, so splitter state does
			// not leak between the template and its clones.
			m_fixedColumnSplitter = template.m_fixedColumnSplitter.CreateInstance();
			m_fixedColumnSplitter.SetParentGrid( this );

			// Drops template-row entries whose weak references are gone before the list is read.
			template.m_dataRowTemplates.RemoveDeadWeakReferences();
			int templateRowCount = template.m_dataRowTemplates.Count;

			// The clone's main row template is a fresh instance of the template's; it is
			// registered in m_dataRowTemplates by InitDetailGrid on the next lines.
			m_dataRowTemplate = (DataRow)template.m_dataRowTemplate.CreateInstance();
			m_dataRowTemplate.SetParentGrid( this );
			// The style list is rebuilt from the template's list, so later Clear or Add calls on
			// one grid's styles do not change the other's list object.
			m_dataRowTemplateStyles = new VisualGridElementStyleList( template.m_dataRowTemplateStyles );

			// InitDetailGrid must run after m_dataRowTemplate and m_dataRowTemplateStyles are set,
			// since it registers the first and subscribes to the second.
			this.InitDetailGrid( template.DataManager.FollowCurrencyManagerPosition );

			RowList list;
			int count;

			list = template.m_hiddenHeaderRows;
			count = list.Count;
			for( int i = 0; i < count; i++ )
			{
				// Hidden header rows are cloned in the template's order; DetachFromTemplate later
				// pairs them with the originals by index, so the counts and order must match.
				m_hiddenHeaderRows.InternalAdd( list[ i ].CreateInstance() );
			}

			list = template.m_hiddenFooterRows;
			count = list.Count;
			for( int i = 0; i < count; i++ )
			{
				// Hidden footer rows follow the same order rule as the header rows above.
				m_hiddenFooterRows.InternalAdd( list[ i ].CreateInstance() );
			}

			// Synchronized clone: the five lists are taken by reference from the root, so column,
			// sort, grouping and detail-template edits on any one of these grids are seen by all
			// of them.
			if( synchronizationRoot != null )
			{
				m_columns = synchronizationRoot.m_columns;
				m_sortedColumns = synchronizationRoot.m_sortedColumns;
				m_groupTemplates = synchronizationRoot.m_groupTemplates;
				m_groupLevels = synchronizationRoot.m_groupLevels;
				m_detailGridTemplates = synchronizationRoot.m_detailGridTemplates;

				// Cells are rebound only when the supplied root is not the template's own
				// synchronization root.
				if( synchronizationRoot != template.SynchronizedRootGrid )
				{
					// All columns need to be processed here because the
					// columns of a non-root synchronized grid contains info
					// about all the columns of all synchronized grids. So,
					// assigning the proper cell/column association for all
					// columns is done here.

					int columnCount = m_columns.Count;

					// AssignNewColumnOnCellsOfRows takes an array, so the shared column list is
					// copied into one; an empty list skips the rebinding.
					if( columnCount > 0 )
					{
						Column[] columns = new Column[ columnCount ];
						m_columns.CopyTo( columns, 0 );
						this.AssignNewColumnOnCellsOfRows( columns );
					}
				}

				// GroupByRows registered on this grid are handed to the root, because
				// AddGroupByRowsToNotifyOfColumnChange keeps them on the root for synchronized
				// details. The local list is then dropped, so column notifications reach each row
				// once.
				if( m_groupByRowsToNotifyOfColumnChange != null )
				{
					int n = m_groupByRowsToNotifyOfColumnChange.Count;
					for( int i = 0; i < n; i++ )
					{
						synchronizationRoot.AddGroupByRowsToNotifyOfColumnChange( (GroupByRow)m_groupByRowsToNotifyOfColumnChange[ i ] );
					}

					m_groupByRowsToNotifyOfColumnChange = null;
				}
			}
			else
			{
				// Independent clone: fresh lists owned by this grid, after which the template's
				// columns, group templates, nested detail templates and sort order are deep-copied
				// into them.
				m_columns = new ColumnList( this );
				m_sortedColumns = new SortedColumnList( this );
				m_groupTemplates = new GroupTemplateList( this, true );
				m_groupLevels = new GroupLevelList();
				m_detailGridTemplates = new DetailGridTemplateList( this );

				ColumnList templateColumnList = template.m_columns;
				int templateColumnCount = templateColumnList.Count;
				Column[] templateColumns = new Column[ templateColumnCount ];

				if( templateColumnCount > 0 )
				{
					for( int i = 0; i < templateColumnCount; i++ )
					{
						// Each column is cloned separately, so the template and the clone never
						// share a Column object.
						templateColumns[ i ] = templateColumnList[ i ].CreateInstance();
					}

					// Columns are added without pushing cells into rows; cells are rebound as a
					// separate step once groups and detail templates exist.
					this.m_columns.AddColumnsWitoutInsertingCellInRows( templateColumns );
				}

				GroupList templateGroupList = template.m_groupTemplates;
				int templateGroupCount;
				Group templateGroup;
				Group group;

				templateGroupCount = templateGroupList.Count;
				for( int gti = 0; gti < templateGroupCount; gti++ )
				{
					templateGroup = templateGroupList[ gti ];

					group = templateGroup.CreateInstance();

					// The group is added to the list first and then detached from its template
					// with events copied, so the detach runs on a group that already has its
					// owner.
					m_groupTemplates.InternalAdd( group );
					group.DetachFromTemplate( templateGroup, true, null, false );
				}

				DetailGridTemplateList templateDetailGrids = template.m_detailGridTemplates;
				int templateDetailGridCount = templateDetailGrids.Count;

				for( int i = 0; i < templateDetailGridCount; i++ )
				{
					DetailGrid templateDetailGrid = templateDetailGrids[ i ];
					// Nested detail templates get a null synchronization root, so each becomes an
					// independent deep copy rather than a view of the template's lists.
					DetailGrid detailGrid = templateDetailGrid.CreateInstance( null );
					m_detailGridTemplates.InternalAdd( detailGrid );
					detailGrid.DetachFromTemplate( templateDetailGrid, true, null, false );
				}

				if( templateColumnCount > 0 )
				{
					// All columns need to be processed here because the
					// columns of a non-root synchronized grid contains info
					// about all the columns of all synchronized grids. So,
					// assigning the proper cell/column association for all
					// columns is done here.
					// NOTE: this must be done before adding any new row in 
					// the grid.
					this.AssignNewColumnOnCellsOfRows( templateColumns );

					// Sort order is rebuilt by column index. Example: if the template sorts by its
					// columns at index 3 then 0, this grid's columns at index 3 and 0 are added in
					// that order, without raising the sorted-columns event.
					SortedColumnList templateSortedColumns = template.m_sortedColumns;
					int templateSortedColumnCount = templateSortedColumns.Count;

					for( int i = 0; i < templateSortedColumnCount; i++ )
					{
						m_sortedColumns.AddWithoutEvent( this.m_columns[ templateSortedColumns[ i ].Index ] );
					}
				}
			}

			// The row template is detached only after columns and cells are set up; events are
			// copied, and no cloned-template map is passed.
			m_dataRowTemplate.DetachFromTemplate( template.m_dataRowTemplate, true, null, false );

			// Copies the template's source and member without raising binding events, so nothing
			// is read and no reset cascades during cloning.
			m_dataManager.SetDataBindingWithoutRaisingEvent( template.m_dataManager.DataSource, template.m_dataManager.DataMember );
		}

		/// <summary>
		/// Copies per-instance state from origin, which must be a DetailGrid, after the base copy.
		/// When clonedTemplateList is given, it records an original-to-clone pair for each
		/// registered data row template, its cells and its row selector, so later cloning steps can
		/// translate references. Hidden rows are then detached pair by pair, and, unless this grid
		/// shares a root's columns, each column is detached by index.
		/// </summary>
		[System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal override void DetachFromTemplate( GridElementBase origin, bool copyEvents, System.Collections.Hashtable clonedTemplateList, bool cloningTemplate )
		{
			base.DetachFromTemplate( origin, copyEvents, clonedTemplateList, cloningTemplate );

			// A direct cast: an origin that is not a DetailGrid throws InvalidCastException here,
			// after the base copy has already run.
			DetailGrid template = (DetailGrid)origin;

			m_fixedColumnSplitter.DetachFromTemplate( template.m_fixedColumnSplitter, copyEvents, clonedTemplateList, cloningTemplate );

			// The template map is only filled when the caller collects one; DetachFromTemplate
			// calls made from the constructor path pass null and skip this block.
			if( clonedTemplateList != null )
			{
				StructuredWeakRefRowList dataRowTemplates = template.m_dataRowTemplates;
				int rowCount = dataRowTemplates.Count;

				for( int i = 0; i < rowCount; i++ )
				{
					DataRow dataRowTemplate = dataRowTemplates[ i ] as DataRow;

					// Null or non-DataRow entries are skipped.
					if( dataRowTemplate == null )
						continue;

					DataRow dataRowTemplateClone;

					// The main row template was already cloned in CopyDetailGridFrom, so it maps
					// to m_dataRowTemplate; any other registered template gets a fresh instance
					// that is also added to this grid's weak list.
					if( dataRowTemplate == template.m_dataRowTemplate )
					{
						dataRowTemplateClone = m_dataRowTemplate;
					}
					else
					{
						dataRowTemplateClone = (DataRow)dataRowTemplates[ i ].CreateInstance();
						m_dataRowTemplates.Add( dataRowTemplateClone );
					}

					// Hashtable.Add throws on a duplicate key, so each original row, cell and
					// selector can be registered only once per clone operation.
					clonedTemplateList.Add( dataRowTemplate, dataRowTemplateClone );

					CellList cellList = dataRowTemplate.Cells;
					CellList cellListClone = dataRowTemplateClone.Cells;
					int cellCount = cellList.Count;

					// Cells are paired by position, so the clone must have a cell at each index
					// the original has; null original cells are not registered.
					for( int j = 0; j < cellCount; j++ )
					{
						Cell cell = cellList[ j ];
						Cell cellClone = cellListClone[ j ];
						if( cell != null )
						{
							clonedTemplateList.Add( cellList[ j ], cellListClone[ j ] );
						}
					}

					// The row selector is mapped too, so references to the template's selector can
					// be redirected to the clone's.
					clonedTemplateList.Add( dataRowTemplate.RowSelector, dataRowTemplateClone.RowSelector );
				}
			}

			// We need to clone manually the header and footer rows because
			// the master grid with synchronized detail grids does not copy some
			// data when BeginInit() and EndInit() are called.
			RowList originRowList = template.m_hiddenHeaderRows;
			int count = originRowList.Count;

			for( int i = 0; i < count; i++ )
			{
				// Pairs rows by index; this relies on CopyDetailGridFrom having created the same
				// hidden rows in the same order.
				m_hiddenHeaderRows[ i ].DetachFromTemplate( originRowList[ i ], copyEvents, clonedTemplateList, cloningTemplate );
			}

			originRowList = template.m_hiddenFooterRows;
			count = originRowList.Count;

			for( int i = 0; i < count; i++ )
			{
				m_hiddenFooterRows[ i ].DetachFromTemplate( originRowList[ i ], copyEvents, clonedTemplateList, cloningTemplate );
			}

			if( !this.IsSynchronizedDetail ) // We cannot resynch synchronized detail grids
			{
				// NOTE: m_columns copy must occur after the DataRow copies,
				// since all of the Cells have to be initialized.
				ColumnList originalColumnsList = template.m_columns;
				// For a non-synchronized grid, m_columns was built in the template's order by
				// CopyDetailGridFrom, which makes the index pairing below line up.
				int totalColumnCount = originalColumnsList.Count;

				// Clone the Grid columns
				if( totalColumnCount > 0 )
				{
					for( int i = 0; i < totalColumnCount; i++ )
					{
						// Column i of this grid is detached from column i of the template; a
						// shorter column list here would throw.
						m_columns[ i ].DetachFromTemplate( originalColumnsList[ i ], copyEvents, clonedTemplateList, cloningTemplate );
					}
				}
			}
		}

		/// <summary>
		/// Creates the per-instance structures shared by both construction paths. It reads
		/// m_dataRowTemplate and m_dataRowTemplateStyles, so both must be set first. The two *ToUse
		/// lists are the working copies that UpdateGrouping and UpdateDetailGrids build from the
		/// design-time templates.
		/// </summary>
		private void InitDetailGrid( bool followCurrencyManagerPosition )
		{
			// The data manager is bound back to this grid, and its callbacks feed
			// DataManager_DataRowsChanged and DataManager_DataStructureChanged.
			m_dataManager = new DataManager( this, followCurrencyManagerPosition );

			m_hiddenHeaderRows = new StructuredRowList( Xceed.Grid.Collections.StructuredListType.HiddenHeader, this );
			m_hiddenFooterRows = new StructuredRowList( Xceed.Grid.Collections.StructuredListType.HiddenFooter, this );

			m_groupTemplatesToUse = new GroupTemplateList( this, false );
			m_detailGridTemplatesToUse = new DetailGridTemplateList( this );

			// The weak template list starts with the main row template. Extra templates registered
			// through the DataRowTemplate setter join it, and AddColumnToRows and
			// RemoveColumnFromRows update every live entry.
			m_dataRowTemplates = new StructuredWeakRefRowList( Xceed.Grid.Collections.StructuredListType.Template, this );
			m_dataRowTemplates.Add( m_dataRowTemplate );

			// Any change to a template style repaints the control through
			// m_dataRowTemplateStyles_StyleChanged.
			m_dataRowTemplateStyles.StyleChanged += new EventHandler( this.m_dataRowTemplateStyles_StyleChanged );
		}

		#region DataSource Property

		/// <summary>
		/// The setter rebinds while keeping the current DataMember, then raises DataBindingChanged
		/// before DataSourceChanged. There is no redundancy check, so assigning the same source
		/// rebinds again and raises both events.
		/// </summary>
		[Category( "Data" ), Description( "The data source used to populate the grid." )]
		[DefaultValue( null )]
		public object DataSource
		{
			get
			{
				return m_dataManager.DataSource;
			}
			set
			{
				m_dataManager.SetDataBinding( value, m_dataManager.DataMember );
				this.OnDataBindingChanged( EventArgs.Empty );
				this.OnDataSourceChanged( EventArgs.Empty );
			} 
		}

		// Event Key
		private static readonly object DataSourceChangedEventKey = new object();

		/// <summary>
		/// Handlers live in the element's keyed handler store under DataSourceChangedEventKey, as
		/// do all the events in this class, so no per-event delegate field is needed.
		/// </summary>
		[Category( "Property Changed" )]
		[Description( "Raised when the value of the DataSource property is changed." )]
		public event System.EventHandler DataSourceChanged
		{
			add
			{
				this.AddHandler( DataSourceChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( DataSourceChangedEventKey, value );
			}
		}

		/// <summary>
		/// Raised by the DataSource setter and by SetDataBinding; an override should call the base
		/// so handlers still run.
		/// </summary>
		protected virtual void OnDataSourceChanged( EventArgs e )
		{
			this.RaiseEvent( DataSourceChangedEventKey, e );
		} 
		#endregion

		#region DataMember Property

		/// <summary>
		/// The setter rebinds with the current source and the new member, then raises
		/// DataBindingChanged before DataMemberChanged; DefaultTitle also follows this value.
		/// </summary>
		[Category( "Data" ), Description( "The specific table in the data source."), DefaultValue( "" )]
		[Editor( "System.Windows.Forms.Design.DataMemberListEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof( System.Drawing.Design.UITypeEditor ) )]
		public string DataMember
		{
			get
			{
				return m_dataManager.DataMember;
			}
			set
			{
				m_dataManager.SetDataBinding( m_dataManager.DataSource, value );
				this.OnDataBindingChanged( EventArgs.Empty );
				this.OnDataMemberChanged( EventArgs.Empty );
			}
		}

		// Event Key
		private static readonly object DataMemberChangedEventKey = new object();

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the DataMember property is changed." )]
		public event System.EventHandler DataMemberChanged
		{
			add
			{
				this.AddHandler( DataMemberChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( DataMemberChangedEventKey, value );
			}
		}

		/// <summary>
		/// Raised by the DataMember setter and by SetDataBinding after DataSourceChanged.
		/// </summary>
		protected virtual void OnDataMemberChanged( System.EventArgs e )
		{
			this.RaiseEvent( DataMemberChangedEventKey, e );
		} 
		#endregion


		#region AutoCreateColumns Property

		// Property Key
		private static readonly object AutoCreateColumnsPropertyKey = new object();

		/// <summary>
		/// The getter returns the stored bool, or DefaultAutoCreateColumns when nothing is stored.
		/// The setter skips only when an explicitly stored value equals the new one, so assigning
		/// the default while nothing is stored still stores it, raises the event and makes
		/// ShouldSerializeAutoCreateColumns return true. AddDataBoundColumns and
		/// DataManager_DataStructureChanged read this value.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool AutoCreateColumns
		{
			get
			{
				object value = this.GetPropertyValue( AutoCreateColumnsPropertyKey );

				if( value != PropertyNotSetObject )
					return (bool)value;

				// Not set, return default.
				return DefaultAutoCreateColumns;
			}
			set
			{
				// Return if value is redundant.
				if( this.IsPropertyDefined( AutoCreateColumnsPropertyKey ) && value.Equals( this.GetPropertyValue( AutoCreateColumnsPropertyKey ) ) )
					return;

				SetPropertyValue( AutoCreateColumnsPropertyKey, value );
				this.OnAutoCreateColumnsChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Overridable default; ResetAutoCreateColumns reads it to decide whether resetting can
		/// affect the current cell.
		/// </summary>
		internal protected virtual bool DefaultAutoCreateColumns
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Does nothing unless a value is stored. After removing it, the current cell is cleared
		/// through the root grid when the fallback default is false and the cell belongs to this
		/// grid; the event is raised in either case.
		/// </summary>
		public void ResetAutoCreateColumns()
		{
			if( this.IsPropertyDefined( AutoCreateColumnsPropertyKey ) )
			{
				this.RemovePropertyValue( AutoCreateColumnsPropertyKey );

				// If the new value is different than the default one, 
				// it could have impact on the CurrentCell, hence reset it.
				if( this.DefaultAutoCreateColumns == false )
				{
					GridControl gridControl = this.GridControl;
					if( gridControl != null )
					{
						Cell currentCell = gridControl.CurrentCell;
						if( ( currentCell != null ) && ( currentCell.ParentGrid == this ) )
						{
							gridControl.RootGrid.SetCurrentCell( null, true );
						}
					}
				}

				this.OnAutoCreateColumnsChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// True only when a value is stored, even if it equals the default; ResetAutoCreateColumns
		/// makes it false again.
		/// </summary>
		internal bool ShouldSerializeAutoCreateColumns()
		{
			return IsPropertyDefined( AutoCreateColumnsPropertyKey );
		}

		// Event Key
		private static readonly object AutoCreateColumnsChangedEventKey = new object();

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the AutoCreateColumns property is changed." )]
		public event System.EventHandler AutoCreateColumnsChanged
		{
			add
			{
				this.AddHandler( AutoCreateColumnsChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( AutoCreateColumnsChangedEventKey, value );
			}
		}

		protected virtual void OnAutoCreateColumnsChanged( EventArgs e )
		{
			this.RaiseEvent( AutoCreateColumnsChangedEventKey, e );
		}


		#endregion

		#region AllowCellNavigation Property

		// Property Key
		private static readonly object AllowCellNavigationPropertyKey = new object();

		/// <summary>
		/// The getter returns the stored value or DefaultAllowCellNavigation. Setting false clears
		/// the control's current cell through the root grid when that cell belongs to this grid;
		/// setting true leaves the current cell where it is.
		/// </summary>
		[Category( "Behavior" ), Description( "Indicates if it is possible to navigate to each cell in the grid." )]
		public bool AllowCellNavigation
		{
			get
			{
				object value = this.GetPropertyValue( AllowCellNavigationPropertyKey );

				if( value != PropertyNotSetObject )
					return (bool)value;

				return DefaultAllowCellNavigation;
			}
			set
			{

				// Return if value is redundant.
				if( this.IsPropertyDefined( AllowCellNavigationPropertyKey ) && value.Equals( this.GetPropertyValue( AllowCellNavigationPropertyKey ) ) )
					return;

				// The value is stored before the current cell is cleared, so code reacting to the
				// current-cell change already sees the new setting.
				this.SetPropertyValue( AllowCellNavigationPropertyKey, value );

				if( value == false )
				{
					GridControl gridControl = this.GridControl;
					if( gridControl != null )
					{
						Cell currentCell = gridControl.CurrentCell;
						if( ( currentCell != null ) && ( currentCell.ParentGrid == this ) )
						{
							gridControl.RootGrid.SetCurrentCell( null, true );
						}
					}
				}

				this.OnAllowCellNavigationChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Overridable default; when a subclass makes it false, ResetAllowCellNavigation also
		/// clears a current cell that belongs to this grid.
		/// </summary>
		internal protected virtual bool DefaultAllowCellNavigation
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Acts only when a value is stored; after removal the current cell is cleared if the
		/// fallback default disallows navigation and the cell belongs to this grid, and then the
		/// event is raised.
		/// </summary>
		public void ResetAllowCellNavigation()
		{
			if( this.IsPropertyDefined( AllowCellNavigationPropertyKey ) )
			{
				this.RemovePropertyValue( AllowCellNavigationPropertyKey );

				// If the new value is different than the default one, 
				// it could have impact on the CurrentCell, hence reset it.
				if( this.DefaultAllowCellNavigation == false )
				{
					GridControl gridControl = this.GridControl;
					if( gridControl != null )
					{
						Cell currentCell = gridControl.CurrentCell;
						if( ( currentCell != null ) && ( currentCell.ParentGrid == this ) )
						{
							gridControl.RootGrid.SetCurrentCell( null, true );
						}
					}
				}

				this.OnAllowCellNavigationChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// True only while an explicit value is stored.
		/// </summary>
		internal bool ShouldSerializeAllowCellNavigation()
		{
			return this.IsPropertyDefined( AllowCellNavigationPropertyKey );
		}

		// Event Key
		private static readonly object AllowCellNavigationChangedEventKey = new object();

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the AllowCellNavigation property is changed." )]
		public event System.EventHandler AllowCellNavigationChanged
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


		#endregion

		#region Developer members

		#region Property

		/// <summary>
		/// Reading this property forces creation of rows that were deferred because the grid was
		/// bound but collapsed (see ShouldDelayBoundDataRowCreation). The list reference is taken
		/// first and returned after CreateDataRows(true) runs.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content ), Browsable( false )]
		public DataRowList DataRows
		{
			get
			{
				DataRowList dataRows = this.GetDataRowsCore();

				if( this.ShouldDelayBoundDataRowCreation == true )
				{
					m_dataManager.CreateDataRows( true );
				}

				return dataRows;
			}
		}

		/// <summary>
		/// Returns the data manager's row list without forcing deferred creation; traversals and
		/// ApplyStyleSheet use it so that collapsed bound grids are not populated as a side effect.
		/// </summary>
		internal DataRowList GetDataRowsCore()
		{
			return m_dataManager.DataRows;
		}

		/// <summary>
		/// For a synchronized detail this is the root's list object, so adding or removing a column
		/// affects every grid that shares it.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content ), Browsable( false )]
		public ColumnList Columns
		{
			get
			{
				return m_columns;
			}
		}

		#region SortedColumns Property

		/// <summary>
		/// Shared with the root for synchronized details; EndInit purges invalid entries from it,
		/// and ResortDataRows reads it.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content ), Browsable( false )]
		public SortedColumnList SortedColumns
		{
			get
			{
				return m_sortedColumns;
			}
		}

		#region Event

		// Event Key
		private static readonly object SortedColumnsChangedEventKey = new object();

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the SortedColumns property is changed." )]
		public event System.EventHandler SortedColumnsChanged
		{
			add
			{
				this.AddHandler( SortedColumnsChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( SortedColumnsChangedEventKey, value );
			}
		}

		/// <summary>
		/// Raised through InvokeOnSortedColumnsChanged, which lets internal code outside this class
		/// raise the protected event.
		/// </summary>
		protected virtual void OnSortedColumnsChanged( EventArgs e )
		{
			this.RaiseEvent( SortedColumnsChangedEventKey, e );
		}

		internal void InvokeOnSortedColumnsChanged( EventArgs e )
		{
			this.OnSortedColumnsChanged( e );
		}


		#endregion
		#endregion

		#region DataRowTemplate Property

		/// <summary>
		/// The setter replaces the main template and registers the new one in the weak template
		/// list if it is not there yet. The previous template is not removed from that list, so it
		/// keeps receiving added and removed columns while it is alive.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ), Browsable( false )]
		public DataRow DataRowTemplate
		{
			get
			{
				return m_dataRowTemplate;
			}
			set
			{
				// Return if value is redundant.
				if( m_dataRowTemplate == value )
					return;

				m_dataRowTemplate = value;

				if( !m_dataRowTemplates.Contains( value ) )
				{
					m_dataRowTemplates.InternalAdd( m_dataRowTemplate );
				}
			}
		}

		#endregion

		/// <summary>
		/// The design-time templates that working detail templates are cloned from; an edit takes
		/// effect at the next UpdateDetailGrids.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content ), Browsable( false )]
		public DetailGridList DetailGridTemplates
		{
			get
			{
				return m_detailGridTemplates;
			}
		}

		#region ShowTreeLines Property

		// Property Key
		private static readonly object ShowTreeLinesPropertyKey = new object();

		/// <summary>
		/// The getter returns the stored value or DefaultShowTreeLines, which is true. The setter
		/// skips redundant explicit values, repaints, then raises the event.
		/// </summary>
		[Category( "Appearance" ), Description( "Indicates if the tree lines that link detail grids to their parent grid should be visible." )]
		[ApplyToDesigner( true )]
		public bool ShowTreeLines
		{
			get
			{
				object value = this.GetPropertyValue( ShowTreeLinesPropertyKey );

				if( value != PropertyNotSetObject )
					return (bool)value;

				return DefaultShowTreeLines;
			}
			set
			{
				// Return if value is redundant.
				if( this.IsPropertyDefined( ShowTreeLinesPropertyKey ) && value.Equals( this.GetPropertyValue( ShowTreeLinesPropertyKey ) ) )
					return;

				this.SetPropertyValue( ShowTreeLinesPropertyKey, value );
				this.Invalidate();
				this.OnShowTreeLinesChanged( EventArgs.Empty );
			}
		}

		internal protected virtual bool DefaultShowTreeLines
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Acts only when a value is stored: it removes it, repaints, and raises the event.
		/// </summary>
		public void ResetShowTreeLines()
		{
			if( this.IsPropertyDefined( ShowTreeLinesPropertyKey ) )
			{
				this.RemovePropertyValue( ShowTreeLinesPropertyKey );
				this.Invalidate();
				this.OnShowTreeLinesChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// True only while an explicit value is stored.
		/// </summary>
		internal bool ShouldSerializeShowTreeLines()
		{
			return IsPropertyDefined( ShowTreeLinesPropertyKey );
		}

		// Event Key
		private static readonly object ShowTreeLinesChangedEventKey = new object();

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the ShowTreeLines property is changed." )]
		public event System.EventHandler ShowTreeLinesChanged
		{
			add
			{
				this.AddHandler( ShowTreeLinesChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( ShowTreeLinesChangedEventKey, value );
			}
		}

		protected virtual void OnShowTreeLinesChanged( EventArgs e )
		{
			this.RaiseEvent( ShowTreeLinesChangedEventKey, e );
		}


		#endregion

		/// <summary>
		/// Design-time group templates. UpdateGrouping validates them and then clones them into
		/// m_groupTemplatesToUse; editing this list alone does not regroup existing rows.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content ), Browsable( false )]
		public GroupList GroupTemplates
		{
			get
			{
				return m_groupTemplates;
			}
		}

		#region FixedColumnSplitter Property

		/// <summary>
		/// Read-only; the splitter is created by the constructor and re-parented to this grid, and
		/// each clone gets its own instance.
		/// </summary>
		[MergableProperty( false )]
		[TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter, Xceed.Grid.v4.2.Design, Version=4.2.17275.15070, Culture=neutral, PublicKeyToken=ba83ff368b7563c6" )]
		[Category( "Appearance" ), Description( "The grid's fixed column splitter." )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public FixedColumnSplitter FixedColumnSplitter
		{
			get
			{
				return m_fixedColumnSplitter;
			}
		}

		#endregion

		/// <summary>
		/// Returns the first hidden header row cast as SpacerRow, which the constructor placed
		/// there; if that slot holds another row type, the cast yields null.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter, Xceed.Grid.v4.2.Design, Version=4.2.17275.15070, Culture=neutral, PublicKeyToken=ba83ff368b7563c6" )]
		[Category( "Appearance" ), Description( "The top margin of the detail grid." ), MergableProperty( false )]
		public SpacerRow TopMargin
		{
			get
			{
				return m_hiddenHeaderRows[ 0 ] as SpacerRow;
			}
		}

		/// <summary>
		/// Returns the first hidden footer row cast as SpacerRow, mirroring TopMargin.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter, Xceed.Grid.v4.2.Design, Version=4.2.17275.15070, Culture=neutral, PublicKeyToken=ba83ff368b7563c6" )]
		[Category( "Appearance" ), Description( "The bottom margin of the detail grid." ), MergableProperty( false )]
		public SpacerRow BottomMargin
		{
			get
			{
				return m_hiddenFooterRows[ 0 ] as SpacerRow;
			}
		}

		#region HideSelection Property

		// Property Key
		private static readonly object HideSelectionPropertyKey = new object();

		/// <summary>
		/// Same storage pattern as ShowTreeLines; the default is false, so by default the selection
		/// stays highlighted when focus is lost.
		/// </summary>
		[Category( "Behavior" ), Description( "Indicates whether the selected item in the grid remains highlighted when the grid loses focus." )]
		public bool HideSelection
		{
			get
			{
				object value = this.GetPropertyValue( HideSelectionPropertyKey );

				if( value != PropertyNotSetObject )
					return (bool)value;

				return DefaultHideSelection;
			}
			set
			{
				// Return if value is redundant.
				if( this.IsPropertyDefined( HideSelectionPropertyKey ) && value.Equals( this.GetPropertyValue( HideSelectionPropertyKey ) ) )
					return;

				this.SetPropertyValue( HideSelectionPropertyKey, value );
				this.Invalidate();
				this.OnHideSelectionChanged( EventArgs.Empty );
			}
		}

		internal protected virtual bool DefaultHideSelection
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Removes the stored value, repaints and raises the event; it does nothing when no value
		/// is stored.
		/// </summary>
		public void ResetHideSelection()
		{
			if( this.IsPropertyDefined( HideSelectionPropertyKey ) )
			{
				this.RemovePropertyValue( HideSelectionPropertyKey );
				this.Invalidate();
				this.OnHideSelectionChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// True only while an explicit value is stored.
		/// </summary>
		internal bool ShouldSerializeHideSelection()
		{
			return IsPropertyDefined( HideSelectionPropertyKey );
		}

		// Event Key
		private static readonly object HideSelectionChangedEventKey = new object();

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the HideSelection property is changed." )]
		public event System.EventHandler HideSelectionChanged
		{
			add
			{
				this.AddHandler( HideSelectionChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( HideSelectionChangedEventKey, value );
			}
		}

		protected virtual void OnHideSelectionChanged( EventArgs e )
		{
			this.RaiseEvent( HideSelectionChangedEventKey, e );
		}


		#endregion

		#region ErrorBackColor Property

		// Property Key
		private static readonly object ErrorBackColorPropertyKey = new object();

		/// <summary>
		/// Color.Empty is treated as a reset, so an empty color is never stored and the getter
		/// falls back to DefaultErrorBackColor, which is red. Any other color is stored and
		/// triggers a repaint and the event unless it equals the stored value.
		/// </summary>
		[Category( "Appearance" ), Description( "The background color that is used when an error occurs in the grid." )]
		public Color ErrorBackColor
		{
			get
			{
				object value = this.GetPropertyValue( ErrorBackColorPropertyKey );

				if( value != PropertyNotSetObject )
					return (Color)value;

				return DefaultErrorBackColor;
			}
			set
			{
				// Empty means 'Reset'.
				if( value.IsEmpty == true )
				{
					this.ResetErrorBackColor();
					return;
				}

				// Return if value is redundant.
				if( this.IsPropertyDefined( ErrorBackColorPropertyKey ) && value.Equals( this.GetPropertyValue( ErrorBackColorPropertyKey ) ) )
					return;

				this.SetPropertyValue( ErrorBackColorPropertyKey, value );
				this.Invalidate();
				this.OnErrorBackColorChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Overridable default returned when no explicit error back color is stored.
		/// </summary>
		protected internal virtual Color DefaultErrorBackColor
		{
			get
			{
				return Color.Red;
			}
		}

		/// <summary>
		/// Also reached by assigning Color.Empty to ErrorBackColor; it does nothing if no value is
		/// stored.
		/// </summary>
		public void ResetErrorBackColor()
		{
			if( this.IsPropertyDefined( ErrorBackColorPropertyKey ) )
			{
				this.RemovePropertyValue( ErrorBackColorPropertyKey );
				this.Invalidate();
				this.OnErrorBackColorChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// True only while an explicit color is stored.
		/// </summary>
		internal bool ShouldSerializeErrorBackColor()
		{
			return IsPropertyDefined( ErrorBackColorPropertyKey );
		}

		// Event Key
		private static readonly object ErrorBackColorChangedEventKey = new object();

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the ErrorBackColor property is changed." )]
		public event System.EventHandler ErrorBackColorChanged
		{
			add
			{
				this.AddHandler( ErrorBackColorChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( ErrorBackColorChangedEventKey, value );
			}
		}

		protected virtual void OnErrorBackColorChanged( EventArgs e )
		{
			this.RaiseEvent( ErrorBackColorChangedEventKey, e );
		}


		#endregion

		#region ErrorForeColor Property

		// Property Key
		private static readonly object ErrorForeColorPropertyKey = new object();

		/// <summary>
		/// Same empty-means-reset pattern as ErrorBackColor, with white as the default.
		/// </summary>
		[Category( "Appearance" ), Description( "The foreground color that is used when an error occurs in the grid." )]
		public Color ErrorForeColor
		{
			get
			{
				object value = this.GetPropertyValue( ErrorForeColorPropertyKey );

				if( value != PropertyNotSetObject )
					return (Color)value;

				return DefaultErrorForeColor;
			}
			set
			{
				// Empty means Reset.
				if( value.IsEmpty == true )
				{
					this.ResetErrorForeColor();
					return;
				}

				// Return if value is redundant.
				if( this.IsPropertyDefined( ErrorForeColorPropertyKey ) && value.Equals( this.GetPropertyValue( ErrorForeColorPropertyKey ) ) )
					return;

				this.SetPropertyValue( ErrorForeColorPropertyKey, value );
				this.Invalidate();
				this.OnErrorForeColorChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Overridable default returned when no explicit error fore color is stored.
		/// </summary>
		protected internal virtual Color DefaultErrorForeColor
		{
			get
			{
				return Color.White;
			}
		}

		/// <summary>
		/// Removes the stored color, repaints and raises the event; with nothing stored it is a
		/// no-op.
		/// </summary>
		public void ResetErrorForeColor()
		{
			if( this.IsPropertyDefined( ErrorForeColorPropertyKey ) )
			{
				this.RemovePropertyValue( ErrorForeColorPropertyKey );
				this.Invalidate();
				this.OnErrorForeColorChanged( EventArgs.Empty );
			}
		}

		internal bool ShouldSerializeErrorForeColor()
		{
			return IsPropertyDefined( ErrorForeColorPropertyKey );
		}

		// Event Key
		private static readonly object ErrorForeColorChangedEventKey = new object();

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the ErrorForeColor property is changed." )]
		public event System.EventHandler ErrorForeColorChanged
		{
			add
			{
				this.AddHandler( ErrorForeColorChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( ErrorForeColorChangedEventKey, value );
			}
		}

		protected virtual void OnErrorForeColorChanged( EventArgs e )
		{
			this.RaiseEvent( ErrorForeColorChangedEventKey, e );
		}


		#endregion

		#region SelectionBackColor Property

		// Property Key
		private static readonly object SelectionBackColorPropertyKey = new object();

		/// <summary>
		/// Same empty-means-reset pattern; the default follows the system highlight color on every
		/// read.
		/// </summary>
		[Category( "Appearance" ), Description( "The selection background color of the grid." )]
		public Color SelectionBackColor
		{
			get
			{
				object value = this.GetPropertyValue( SelectionBackColorPropertyKey );

				if( value != PropertyNotSetObject )
					return (Color)value;

				return DefaultSelectionBackColor;
			}
			set
			{
				// Empty means 'Reset'.
				if( value.IsEmpty == true )
				{
					this.ResetSelectionBackColor();
					return;
				}

				// Return if value is redundant.
				if( this.IsPropertyDefined( SelectionBackColorPropertyKey ) && value.Equals( this.GetPropertyValue( SelectionBackColorPropertyKey ) ) )
					return;

				this.SetPropertyValue( SelectionBackColorPropertyKey, value );
				this.Invalidate();
				this.OnSelectionBackColorChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Read from SystemColors on each call, so a change in the system palette shows up on the
		/// next paint.
		/// </summary>
		protected internal virtual Color DefaultSelectionBackColor
		{
			get
			{
				return SystemColors.Highlight;
			}
		}

		/// <summary>
		/// Removes the stored color, repaints and raises the event when a value was stored.
		/// </summary>
		public void ResetSelectionBackColor()
		{
			if( this.IsPropertyDefined( SelectionBackColorPropertyKey ) )
			{
				this.RemovePropertyValue( SelectionBackColorPropertyKey );
				this.Invalidate();
				this.OnSelectionBackColorChanged( EventArgs.Empty );
			}
		}

		internal bool ShouldSerializeSelectionBackColor()
		{
			return IsPropertyDefined( SelectionBackColorPropertyKey );
		}

		// Event Key
		private static readonly object SelectionBackColorChangedEventKey = new object();

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the SelectionBackColor property is changed." )]
		public event System.EventHandler SelectionBackColorChanged
		{
			add
			{
				this.AddHandler( SelectionBackColorChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( SelectionBackColorChangedEventKey, value );
			}
		}

		protected virtual void OnSelectionBackColorChanged( EventArgs e )
		{
			this.RaiseEvent( SelectionBackColorChangedEventKey, e );
		}


		#endregion

		#region SelectionForeColor Property

		// Property Key
		private static readonly object SelectionForeColorPropertyKey = new object();

		/// <summary>
		/// Same empty-means-reset pattern; the default depends on the theme, see
		/// DefaultSelectionForeColor.
		/// </summary>
		[Category( "Appearance" ), Description( "The selection foreground color of the grid." )]
		public Color SelectionForeColor
		{
			get
			{
				object value = this.GetPropertyValue( SelectionForeColorPropertyKey );

				if( value != PropertyNotSetObject )
					return (Color)value;

				return DefaultSelectionForeColor;
			}
			set
			{
				// Empty means 'Reset'.
				if( value.IsEmpty == true )
				{
					this.ResetSelectionForeColor();
					return;
				}

				// Return if value is redundant.
				if( this.IsPropertyDefined( SelectionForeColorPropertyKey ) && value.Equals( this.GetPropertyValue( SelectionForeColorPropertyKey ) ) )
					return;

				this.SetPropertyValue( SelectionForeColorPropertyKey, value );
				this.Invalidate();
				this.OnSelectionForeColorChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Black when a theme is set, the theme reports Vista visual rendering and OverrideUIStyle
		/// is false; otherwise the system highlight text color. It is computed on each read, so it
		/// follows theme and UI-style changes.
		/// </summary>
		protected internal virtual Color DefaultSelectionForeColor
		{
			get
			{
				Xceed.UI.Theme theme = this.Theme;
				if( ( theme != null ) && theme.GetIsThemeVisualRenderOnVista() && ( this.OverrideUIStyle == false ) )
					return Color.Black;

				return SystemColors.HighlightText;
			}
		}

		/// <summary>
		/// Removes the stored color, repaints and raises the event; without a stored value nothing
		/// happens.
		/// </summary>
		public void ResetSelectionForeColor()
		{
			if( this.IsPropertyDefined( SelectionForeColorPropertyKey ) )
			{
				this.RemovePropertyValue( SelectionForeColorPropertyKey );
				this.Invalidate();
				this.OnSelectionForeColorChanged( EventArgs.Empty );
			}
		}

		internal bool ShouldSerializeSelectionForeColor()
		{
			return IsPropertyDefined( SelectionForeColorPropertyKey );
		}

		// Event Key
		private static readonly object SelectionForeColorChangedEventKey = new object();

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the SelectionForeColor property is changed." )]
		public event System.EventHandler SelectionForeColorChanged
		{
			add
			{
				this.AddHandler( SelectionForeColorChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( SelectionForeColorChangedEventKey, value );
			}
		}

		protected virtual void OnSelectionForeColorChanged( EventArgs e )
		{
			this.RaiseEvent( SelectionForeColorChangedEventKey, e );
		}


		#endregion


		#region InactiveSelectionBackColor Property

		// Property Key
		private static readonly object InactiveSelectionBackColorPropertyKey = new object();

		/// <summary>
		/// Same empty-means-reset pattern, defaulting to the system inactive caption color.
		/// </summary>
		[Category( "Appearance" ), Description( "The inactive selection background color of the grid." )]
		public Color InactiveSelectionBackColor
		{
			get
			{
				object value = this.GetPropertyValue( InactiveSelectionBackColorPropertyKey );

				if( value != PropertyNotSetObject )
					return (Color)value;

				return DefaultInactiveSelectionBackColor;
			}
			set
			{
				// Empty means 'Reset'.
				if( value.IsEmpty == true )
				{
					this.ResetInactiveSelectionBackColor();
					return;
				}

				// Return if value is redundant.
				if( this.IsPropertyDefined( InactiveSelectionBackColorPropertyKey ) && value.Equals( this.GetPropertyValue( InactiveSelectionBackColorPropertyKey ) ) )
					return;

				this.SetPropertyValue( InactiveSelectionBackColorPropertyKey, value );
				this.Invalidate();
				this.OnInactiveSelectionBackColorChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Read from SystemColors on each call.
		/// </summary>
		protected internal virtual Color DefaultInactiveSelectionBackColor
		{
			get
			{
				return SystemColors.InactiveCaption;
			}
		}

		/// <summary>
		/// Removes the stored color, repaints and raises the event when a value was stored.
		/// </summary>
		public void ResetInactiveSelectionBackColor()
		{
			if( this.IsPropertyDefined( InactiveSelectionBackColorPropertyKey ) )
			{
				this.RemovePropertyValue( InactiveSelectionBackColorPropertyKey );
				this.Invalidate();
				this.OnInactiveSelectionBackColorChanged( EventArgs.Empty );
			}
		}

		internal bool ShouldSerializeInactiveSelectionBackColor()
		{
			return IsPropertyDefined( InactiveSelectionBackColorPropertyKey );
		}

		// Event Key
		private static readonly object InactiveSelectionBackColorChangedEventKey = new object();

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the InactiveSelectionBackColor property is changed." )]
		public event System.EventHandler InactiveSelectionBackColorChanged
		{
			add
			{
				this.AddHandler( InactiveSelectionBackColorChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( InactiveSelectionBackColorChangedEventKey, value );
			}
		}

		protected virtual void OnInactiveSelectionBackColorChanged( EventArgs e )
		{
			this.RaiseEvent( InactiveSelectionBackColorChangedEventKey, e );
		}


		#endregion

		#region InactiveSelectionForeColor Property

		// Property Key
		private static readonly object InactiveSelectionForeColorPropertyKey = new object();

		/// <summary>
		/// Same empty-means-reset pattern, defaulting to the system inactive caption text color.
		/// </summary>
		[Category( "Appearance" ), Description( "The inactive selection foreground color of the grid." )]
		public Color InactiveSelectionForeColor
		{
			get
			{
				object value = this.GetPropertyValue( InactiveSelectionForeColorPropertyKey );

				if( value != PropertyNotSetObject )
					return (Color)value;

				return DefaultInactiveSelectionForeColor;
			}
			set
			{
				// Empty means 'Reset'.
				if( value.IsEmpty == true )
				{
					this.ResetInactiveSelectionForeColor();
					return;
				}

				// Return if value is redundant.
				if( this.IsPropertyDefined( InactiveSelectionForeColorPropertyKey ) && value.Equals( this.GetPropertyValue( InactiveSelectionForeColorPropertyKey ) ) )
					return;

				this.SetPropertyValue( InactiveSelectionForeColorPropertyKey, value );
				this.Invalidate();
				this.OnInactiveSelectionForeColorChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Read from SystemColors on each call.
		/// </summary>
		protected internal virtual Color DefaultInactiveSelectionForeColor
		{
			get
			{
				return SystemColors.InactiveCaptionText;
			}
		}

		/// <summary>
		/// Removes the stored color, repaints and raises the event when a value was stored.
		/// </summary>
		public void ResetInactiveSelectionForeColor()
		{
			if( this.IsPropertyDefined( InactiveSelectionForeColorPropertyKey ) )
			{
				this.RemovePropertyValue( InactiveSelectionForeColorPropertyKey );
				this.Invalidate();
				this.OnInactiveSelectionForeColorChanged( EventArgs.Empty );
			}
		}

		internal bool ShouldSerializeInactiveSelectionForeColor()
		{
			return IsPropertyDefined( InactiveSelectionForeColorPropertyKey );
		}

		// Event Key
		private static readonly object InactiveSelectionForeColorChangedEventKey = new object();

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the InactiveSelectionForeColor property is changed." )]
		public event System.EventHandler InactiveSelectionForeColorChanged
		{
			add
			{
				this.AddHandler( InactiveSelectionForeColorChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( InactiveSelectionForeColorChangedEventKey, value );
			}
		}

		protected virtual void OnInactiveSelectionForeColorChanged( EventArgs e )
		{
			this.RaiseEvent( InactiveSelectionForeColorChangedEventKey, e );
		}


		#endregion

		/// <summary>
		/// ApplyStyleSheet clears and refills this list; each style change repaints through
		/// m_dataRowTemplateStyles_StyleChanged.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content ), Browsable( false )]
		public VisualGridElementStyleList DataRowTemplateStyles
		{
			get
			{
				return m_dataRowTemplateStyles;
			}
		}

		/// <summary>
		/// Wired in InitDetailGrid; a style edit only needs a repaint, not a layout pass.
		/// </summary>
		private void m_dataRowTemplateStyles_StyleChanged( object sender, EventArgs e )
		{
			this.Invalidate();
		}

		/// <summary>
		/// A grid hosted under a data row sits in that row's detail-grid list, whose Parent is the
		/// row. When the containing list's parent is not a DataRow, for example a grid holding
		/// templates, null is returned, as it is for a grid in no list at all.
		/// </summary>
		[Browsable( false )]
		public DataRow ParentDataRow
		{
			get
			{
				Xceed.Grid.Collections.IStructuredList containingList = this.ContainingList;
				if( containingList == null )
					return null;

				return containingList.Parent as DataRow;
			}
		}

		#region Title Property

		/// <summary>
		/// Re-declares the base Title so the designer attributes can be attached; storage and
		/// behaviour stay in the base.
		/// </summary>
		[Category( "Appearance" ), Description( "The title of the detail grid in the GroupByRow." )]
		[Browsable( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[ApplyToDesigner( true )]
		public new string Title
		{
			get
			{
				return base.Title;
			}
			set
			{
				base.Title = value;
			}
		}

		public new void ResetTitle()
		{
			base.ResetTitle();
		}

		/// <summary>
		/// Delegates to the base so serialization follows the base title storage.
		/// </summary>
		internal new bool ShouldSerializeTitle()
		{
			return base.ShouldSerializeTitle();
		}

		/// <summary>
		/// The fallback title is the DataMember, or an empty string when the member is null.
		/// Example: an untitled grid bound with member "Orders" shows "Orders".
		/// </summary>
		protected override string DefaultTitle
		{
			get
			{
				string dataMember = m_dataManager.DataMember;

				if( dataMember == null )
					return string.Empty;

				return dataMember;
			}
		}


		#endregion

		#region ShowUnlinkedColumns Property

		// Property Key
		private static readonly object ShowUnlinkedColumnsPropertyKey = new object();

		/// <summary>
		/// Licensing is checked first: if the control, or the static licenser when there is no
		/// control, disallows the feature, false is returned whatever is stored. A synchronized
		/// detail then reports the root's value, since the two share columns; otherwise the stored
		/// value or the default, false, is returned.
		/// </summary>
		[Category( "Behavior" ), Description( "Indicates if the DataBoundColumns should be visible even if they are not linked to a field in the data source." )]
		public bool ShowUnlinkedColumns
		{
			get
			{
				GridControl gridControl = this.GridControl;

				if( gridControl != null )
				{
					if( !gridControl.AllowShowUnlikedColumns )
						return false;
				}
				else if( !Licenser.AllowShowUnlikedColumns )
				{ 
					return false;
				}

				if( this.IsSynchronizedDetail )
					return this.SynchronizedRootGrid.ShowUnlinkedColumns;

				object value = this.GetPropertyValue( ShowUnlinkedColumnsPropertyKey );

				if( value != PropertyNotSetObject )
					return (bool)value;

				return DefaultShowUnlinkedColumns;
			}
			// VerifyLicense runs before anything else and is not skipped for redundant values. A
			// synchronized detail forwards the assignment to its root. Otherwise the paintable
			// column set is captured before the value changes and compared afterwards, so only
			// columns whose paintability flipped are notified.
			set
			{
				GridControl gridControl = this.GridControl;
				if( gridControl != null )
				{
					gridControl.VerifyLicense( FeatureID.ShowUnlikedColumns );
				}
				else
				{ 
					Licenser.VerifyLicense( FeatureID.ShowUnlikedColumns );
				}

				if( this.IsSynchronizedDetail )
				{
					this.SynchronizedRootGrid.ShowUnlinkedColumns = value;
					return;
				}

				// Return if value is redundant.
				if( this.IsPropertyDefined( ShowUnlinkedColumnsPropertyKey ) && value.Equals( this.GetPropertyValue( ShowUnlinkedColumnsPropertyKey ) ) )
					return;

				// The snapshot must be taken before SetPropertyValue, because column paintability
				// depends on this setting.
				Column[] oldPaintableColumns = this.GetPaintableColumn();

				this.SetPropertyValue( ShowUnlinkedColumnsPropertyKey, value );

				// Compares the new paintable set against the snapshot and updates display
				// positions or scrolling counts for the columns that changed.
				this.NotifyColumnsOfPaintableChange( oldPaintableColumns );

				this.OnShowUnlinkedColumnsChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Overridable default used when no value is stored on a non-synchronized grid.
		/// </summary>
		internal protected virtual bool DefaultShowUnlinkedColumns
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// A synchronized detail forwards the reset to its root. Otherwise the same
		/// before-and-after paintable comparison as the setter runs around the removal, and the
		/// event is raised only when a value was stored.
		/// </summary>
		public void ResetShowUnlinkedColumns()
		{
			if( this.IsSynchronizedDetail )
			{
				this.SynchronizedRootGrid.ResetShowUnlinkedColumns();
				return;
			}

			if( this.IsPropertyDefined( ShowUnlinkedColumnsPropertyKey ) )
			{
				Column[] oldPaintableColumns = this.GetPaintableColumn();

				this.RemovePropertyValue( ShowUnlinkedColumnsPropertyKey );

				this.NotifyColumnsOfPaintableChange( oldPaintableColumns );

				OnShowUnlinkedColumnsChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Synchronized details report the root's state, so only the root's explicit setting is
		/// serialized.
		/// </summary>
		internal bool ShouldSerializeShowUnlinkedColumns()
		{
			if( this.IsSynchronizedDetail )
				return this.SynchronizedRootGrid.ShouldSerializeShowUnlinkedColumns();

			return IsPropertyDefined( ShowUnlinkedColumnsPropertyKey );
		}

		// Event Key
		private static readonly object ShowUnlinkedColumnsChangedEventKey = new object();

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the ShowUnlinkedColumns property is changed." )]
		public event System.EventHandler ShowUnlinkedColumnsChanged
		{
			add
			{
				this.AddHandler( ShowUnlinkedColumnsChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( ShowUnlinkedColumnsChangedEventKey, value );
			}
		}

		protected virtual void OnShowUnlinkedColumnsChanged( EventArgs e )
		{
			this.RaiseEvent( ShowUnlinkedColumnsChangedEventKey, e );
		}


		#endregion

		#region IsCollapseRoot property

		/// <summary>
		/// True when the grid is collapsed both publicly and internally and no enclosing group
		/// already hides it: there is no parent data row, the row has no parent group, or that
		/// group is expanded. Example: a collapsed grid under a row whose group is also collapsed
		/// returns false, because that group is the root of the collapse.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public sealed override bool IsCollapseRoot
		{
			get
			{
				if( this.Collapsed == false )
					return false;

				if( this.InternalCollapsed == false )
					return false;

				DataRow parentDataRow = this.ParentDataRow;
				if( parentDataRow == null )
					return true;

				GroupBase parentCollapsed = parentDataRow.ParentGroup;
				if( parentCollapsed == null )
					return true;

				if( parentCollapsed.Collapsed == false )
					return true;

				return false;
			}
		}

		#endregion

		#region SelectionVisualStyle Property

		// Property Key
		private static readonly object SelectionVisualStylePropertyKey = new object();

		/// <summary>
		/// The getter materializes the style on first read: an existing entry is returned as is;
		/// otherwise a clone of the template's style is used when the template defines one, or else
		/// a new default. The result is stored, so later reads return the same object and in-place
		/// edits to it persist.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[ApplyToDesigner( true )]
		[TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter, Xceed.Grid.v4.2.Design, Version=4.2.17275.15070, Culture=neutral, PublicKeyToken=ba83ff368b7563c6" )]
		[Category( "Appearance" ), Description( "The visual style of a selected row in the DetailGrid." )]
		public StatelessVisualGridElementStyle SelectionVisualStyle
		{
			get
			{
				// Check if the property has been set obtain the value if it is set.
				// Let this reference go if it is null, the DefaultValue will be returned.
				object result = this.GetEntryValue( SelectionVisualStylePropertyKey );

				if( result != null )
					return (StatelessVisualGridElementStyle)result;

				// The template's style is cloned so that in-place edits on this grid's object do
				// not write through to the template.
				if( this.IsTemplatePropertyDefined( SelectionVisualStylePropertyKey ) )
				{
					result = ( ( DetailGrid )this.Template ).GetSelectionVisualStyleCore().Clone() as StatelessVisualGridElementStyle;
				}
				else
				{
					result = this.DefaultSelectionVisualStyle;
				}

				// Storing the resolved style marks the property as defined, which
				// ShouldSerializeSelectionVisualStyle then weighs against the default.
				SetPropertyValue( SelectionVisualStylePropertyKey, result );

				return (StatelessVisualGridElementStyle)result;
			}
			// Null throws. When the template does not define the style, a value equal to the
			// default resets instead of being stored; otherwise a value equal to the stored one is
			// ignored, and any other value is stored, repainted and announced.
			set
			{
				if( value == null )
					throw new ArgumentNullException( "value", "SelectionVisualStyle cannot be null." );

				if( ( this.IsTemplatePropertyDefined( SelectionVisualStylePropertyKey ) == false ) && value.Equals( this.DefaultSelectionVisualStyle ) )
				{
					this.ResetSelectionVisualStyle();
					return;
				}

				// Return if the value is redundant.
				if( this.IsPropertyDefined( SelectionVisualStylePropertyKey ) && value.Equals( this.GetPropertyValue( SelectionVisualStylePropertyKey ) ) )
					return;

				this.SetPropertyValue( SelectionVisualStylePropertyKey, value );
				this.Invalidate();
				this.OnSelectionVisualStyleChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Reads the stored style without materializing one, falling back to the default; clones
		/// call this on their template when resolving their own style.
		/// </summary>
		internal StatelessVisualGridElementStyle GetSelectionVisualStyleCore()
		{
			//  Check if the property has been set.
			object result = this.GetPropertyValue( SelectionVisualStylePropertyKey );

			if( result != PropertyNotSetObject )
				return (StatelessVisualGridElementStyle)result;

			return this.DefaultSelectionVisualStyle;
		}

		/// <summary>
		/// Returns a new instance on each call, so comparisons against it rely on Equals rather
		/// than on identity.
		/// </summary>
		protected virtual StatelessVisualGridElementStyle DefaultSelectionVisualStyle
		{
			get
			{
				return new StatelessVisualGridElementStyle();
			}
		}

		/// <summary>
		/// Driven by ShouldSerializeSelectionVisualStyle, so a stored style equal to the default is
		/// not removed and raises no event.
		/// </summary>
		public void ResetSelectionVisualStyle()
		{
			if( this.ShouldSerializeSelectionVisualStyle() )
			{
				this.RemovePropertyValue( SelectionVisualStylePropertyKey );
				this.Invalidate();
				this.OnSelectionVisualStyleChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// True only when a stored style differs from the default, so a materialized but unchanged
		/// style is not serialized.
		/// </summary>
		private bool ShouldSerializeSelectionVisualStyle()
		{
			if( this.IsPropertyDefined( SelectionVisualStylePropertyKey ) && ( SelectionVisualStyle.Equals( DefaultSelectionVisualStyle ) == false ) )
				return true;

			return false;
		}

		// Event Key
		private static readonly object SelectionVisualStyleChangedEventKey = new object();

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the SelectionVisualStyle property is changed." )]
		public event System.EventHandler SelectionVisualStyleChanged
		{
			add
			{
				this.AddHandler( SelectionVisualStyleChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( SelectionVisualStyleChangedEventKey, value );
			}
		}

		protected virtual void OnSelectionVisualStyleChanged( EventArgs e )
		{
			this.RaiseEvent( SelectionVisualStyleChangedEventKey, e );
		}


		#endregion

		#region InactiveSelectionVisualStyle Property

		// Property Key
		private static readonly object InactiveSelectionVisualStylePropertyKey = new object();

		/// <summary>
		/// Same lazy resolution as SelectionVisualStyle: an existing entry, else a clone of the
		/// template's style when it defines one, else a new default, stored on first read so edits
		/// persist.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[ApplyToDesigner( true )]
		[TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter, Xceed.Grid.v4.2.Design, Version=4.2.17275.15070, Culture=neutral, PublicKeyToken=ba83ff368b7563c6" )]
		[Category( "Appearance" ), Description( "The visual style of an inactive selected row in the DetailGrid." )]
		public StatelessVisualGridElementStyle InactiveSelectionVisualStyle
		{
			get
			{
				// Check if the property has been set obtain the value if it is set.
				// Let this reference go if it is null, the DefaultValue will be returned.
				object result = this.GetEntryValue( InactiveSelectionVisualStylePropertyKey );

				if( result != null )
					return (StatelessVisualGridElementStyle)result;

				if( this.IsTemplatePropertyDefined( InactiveSelectionVisualStylePropertyKey ) )
				{
					result = ( ( DetailGrid )this.Template ).GetInactiveSelectionVisualStyleCore().Clone() as StatelessVisualGridElementStyle;
				}
				else
				{
					result = this.DefaultInactiveSelectionVisualStyle;
				}

				this.SetPropertyValue( InactiveSelectionVisualStylePropertyKey, result );

				return (StatelessVisualGridElementStyle)result;
			}
			// Null throws; a default-equal value resets when the template does not define the
			// style; a redundant value is ignored; anything else is stored, repainted and
			// announced.
			set
			{
				if( value == null )
					throw new ArgumentNullException( "value", "InactiveSelectionVisualStyle cannot be null." );

				if( ( this.IsTemplatePropertyDefined( InactiveSelectionVisualStylePropertyKey ) == false ) && value.Equals( this.DefaultInactiveSelectionVisualStyle ) )
				{
					this.ResetInactiveSelectionVisualStyle();
					return;
				}

				// Return if the value is redundant.
				if( this.IsPropertyDefined( InactiveSelectionVisualStylePropertyKey ) && value.Equals( this.GetPropertyValue( InactiveSelectionVisualStylePropertyKey ) ) )
					return;

				this.SetPropertyValue( InactiveSelectionVisualStylePropertyKey, value );
				this.Invalidate();
				this.OnInactiveSelectionVisualStyleChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Returns the stored style or the default without storing anything; used by clones reading
		/// their template.
		/// </summary>
		internal StatelessVisualGridElementStyle GetInactiveSelectionVisualStyleCore()
		{
			//  Check if the property has been set.
			object result = this.GetPropertyValue( InactiveSelectionVisualStylePropertyKey );

			if( result != PropertyNotSetObject )
				return (StatelessVisualGridElementStyle)result;

			return this.DefaultInactiveSelectionVisualStyle;
		}

		protected virtual StatelessVisualGridElementStyle DefaultInactiveSelectionVisualStyle
		{
			get
			{
				return new StatelessVisualGridElementStyle();
			}
		}

		/// <summary>
		/// Removes the stored style only when it differs from the default, then repaints and raises
		/// the event.
		/// </summary>
		public void ResetInactiveSelectionVisualStyle()
		{
			if( this.ShouldSerializeInactiveSelectionVisualStyle() )
			{
				this.RemovePropertyValue( InactiveSelectionVisualStylePropertyKey );
				this.Invalidate();
				this.OnInactiveSelectionVisualStyleChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// True only for a stored style that differs from the default.
		/// </summary>
		private bool ShouldSerializeInactiveSelectionVisualStyle()
		{
			if( this.IsPropertyDefined( InactiveSelectionVisualStylePropertyKey ) && ( InactiveSelectionVisualStyle.Equals( DefaultInactiveSelectionVisualStyle ) == false ) )
				return true;

			return false;
		}

		// Event Key
		private static readonly object InactiveSelectionVisualStyleChangedEventKey = new object();

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the InactiveSelectionVisualStyle property is changed." )]
		public event System.EventHandler InactiveSelectionVisualStyleChanged
		{
			add
			{
				this.AddHandler( InactiveSelectionVisualStyleChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( InactiveSelectionVisualStyleChangedEventKey, value );
			}
		}

		protected virtual void OnInactiveSelectionVisualStyleChanged( EventArgs e )
		{
			this.RaiseEvent( InactiveSelectionVisualStyleChangedEventKey, e );
		}


		#endregion

		#region ErrorVisualStyle Property

		// Property Key
		private static readonly object ErrorVisualStylePropertyKey = new object();

		/// <summary>
		/// Same lazy resolution as SelectionVisualStyle, for rows that contain a cell in error.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[ApplyToDesigner( true )]
		[TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter, Xceed.Grid.v4.2.Design, Version=4.2.17275.15070, Culture=neutral, PublicKeyToken=ba83ff368b7563c6" )]
		[Category( "Appearance" ), Description( "The visual style of a row that contains a cell that contains an error in the DetailGrid." )]
		public StatelessVisualGridElementStyle ErrorVisualStyle
		{
			get
			{
				// Check if the property has been set obtain the value if it is set.
				// Let this reference go if it is null, the DefaultValue will be returned.
				object result = this.GetEntryValue( ErrorVisualStylePropertyKey );

				if( result != null )
					return (StatelessVisualGridElementStyle)result;

				if( this.IsTemplatePropertyDefined( ErrorVisualStylePropertyKey ) )
				{
					result = ( ( DetailGrid )this.Template ).GetErrorVisualStyleCore().Clone() as StatelessVisualGridElementStyle;
				}
				else
				{
					result = this.DefaultErrorVisualStyle;
				}

				this.SetPropertyValue( ErrorVisualStylePropertyKey, result );

				return (StatelessVisualGridElementStyle)result;
			}
			// Null throws; a default-equal value resets when the template does not define the
			// style; a redundant value is ignored.
			set
			{
				if( value == null )
					throw new ArgumentNullException( "value", "ErrorVisualStyle cannot be null." );

				if( ( this.IsTemplatePropertyDefined( ErrorVisualStylePropertyKey ) == false ) && value.Equals( this.DefaultErrorVisualStyle ) )
				{
					this.ResetErrorVisualStyle();
					return;
				}

				// Return if the value is redundant.
				if( this.IsPropertyDefined( ErrorVisualStylePropertyKey ) && value.Equals( this.GetPropertyValue( ErrorVisualStylePropertyKey ) ) )
					return;

				this.SetPropertyValue( ErrorVisualStylePropertyKey, value );
				this.Invalidate();
				this.OnErrorVisualStyleChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Returns the stored style or the default without storing anything; used by clones reading
		/// their template.
		/// </summary>
		internal StatelessVisualGridElementStyle GetErrorVisualStyleCore()
		{
			//  Check if the property has been set.
			object result = this.GetPropertyValue( ErrorVisualStylePropertyKey );

			if( result != PropertyNotSetObject )
				return (StatelessVisualGridElementStyle)result;

			return this.DefaultErrorVisualStyle;
		}

		protected virtual StatelessVisualGridElementStyle DefaultErrorVisualStyle
		{
			get
			{
				return new StatelessVisualGridElementStyle();
			}
		}

		/// <summary>
		/// Removes the stored style only when it differs from the default, then repaints and raises
		/// the event.
		/// </summary>
		public void ResetErrorVisualStyle()
		{
			if( this.ShouldSerializeErrorVisualStyle() )
			{
				this.RemovePropertyValue( ErrorVisualStylePropertyKey );
				this.Invalidate();
				this.OnErrorVisualStyleChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// True only for a stored style that differs from the default.
		/// </summary>
		private bool ShouldSerializeErrorVisualStyle()
		{
			if( this.IsPropertyDefined( ErrorVisualStylePropertyKey ) && ( ErrorVisualStyle.Equals( DefaultErrorVisualStyle ) == false ) )
				return true;

			return false;
		}

		// Event Key
		private static readonly object ErrorVisualStyleChangedEventKey = new object();

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the ErrorVisualStyle property is changed." )]
		public event System.EventHandler ErrorVisualStyleChanged
		{
			add
			{
				this.AddHandler( ErrorVisualStyleChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( ErrorVisualStyleChangedEventKey, value );
			}
		}

		protected virtual void OnErrorVisualStyleChanged( EventArgs e )
		{
			this.RaiseEvent( ErrorVisualStyleChangedEventKey, e );
		}


		#endregion

		#region ReportStyle Property

		[Category( "Appearance" ), Description( "The report style of the detail grid." )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter, Xceed.Grid.v4.2.Design, Version=4.2.17275.15070, Culture=neutral, PublicKeyToken=ba83ff368b7563c6" )]
		public Xceed.Grid.Reporting.GridReportStyle ReportStyle
		{
			// Typed view of the base report style; the cast holds because CreateReportStyle below
			// supplies a GridReportStyle.
			get
			{
				return (Xceed.Grid.Reporting.GridReportStyle)base.ReportStyle;
			}
		}

		/// <summary>
		/// Factory the base calls to create the report style object.
		/// </summary>
		internal override Xceed.Grid.Reporting.GridElementReportStyle CreateReportStyle()
		{
			return new Xceed.Grid.Reporting.GridReportStyle();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Make the grid will be visible to the user.
		/// </summary>
		public sealed override void BringIntoView()
		{
			// A grid that is not attached to a control cannot be scrolled to, so the call throws
			// instead of silently doing nothing.
			GridControl gridControl = this.GridControl;

			// Throw an exception if the DetailGrid is not part of a GridControl.
			if( gridControl == null )
				throw new System.InvalidOperationException( "An attempt was made to bring into view a detail grid that does not belong to a grid." );

			gridControl.PaintManager.BringGroupIntoView( this, "detail grid" );
		}

		/// <summary>
		/// Repaints the whole host control rather than just this grid's area; it does nothing while
		/// the grid is detached.
		/// </summary>
		public void Invalidate()
		{
			GridControl gridControl = this.GridControl;

			if( gridControl != null )
			{
				gridControl.Invalidate();
			}
		}

		/// <summary>
		/// Applies the sheet in this order: grid level, header rows, footer rows, live groups,
		/// group templates and working group templates. Then every data row and the row template
		/// drop their own styles, and the template style list is replaced by clones of the sheet's
		/// data row styles, so the sheet's style objects are not shared with the grid. A final
		/// layout pass picks up size changes. A null sheet throws.
		/// </summary>
		public virtual void ApplyStyleSheet( StyleSheet styleSheet )
		{
			if( styleSheet == null )
				throw new ArgumentNullException( "styleSheet" );

			styleSheet.Grid.Apply( this );
			styleSheet.ApplyToRowList( this.HeaderRows, styleSheet.GridHeader );
			styleSheet.ApplyToRowList( this.FooterRows, styleSheet.GridFooter );
			styleSheet.ApplyToGroupList( this.Groups );
			styleSheet.ApplyToGroupList( this.GroupTemplates );

			// The working group templates get the sheet too, so groups built by the next
			// regrouping match the styled templates.
			if( m_groupTemplatesToUse != null )
			{
				styleSheet.ApplyToGroupList( m_groupTemplatesToUse );
			}

			// Uses the core list, so deferred rows of a collapsed bound grid are not created just
			// to reset their style.
			ReadOnlyDataRowList dataRows = GetDataRowsCore();

			foreach( DataRow row in dataRows )
				row.ResetStyle();

			m_dataRowTemplate.ResetStyle();

			// Clearing before adding means the grid ends up with exactly the sheet's data row
			// styles, none of the old ones.
			m_dataRowTemplateStyles.Clear();

			foreach( GridElementStyle elementStyle in styleSheet.DataRows )
				this.m_dataRowTemplateStyles.Add( (VisualGridElementStyle)elementStyle.Clone() );

			// Style changes can change row heights, so rectangles are recomputed through the host
			// control.
			this.UpdateRectangles();
		}

		/// <summary>
		/// Resets every color and visual style this class adds, then each column's style, then
		/// defers to the base for the rest. Each reset raises its own change event only if a value
		/// was stored.
		/// </summary>
		public override void ResetStyle()
		{
			this.ResetErrorBackColor();
			this.ResetErrorForeColor();

			this.ResetSelectionBackColor();
			this.ResetSelectionForeColor();

			this.ResetInactiveSelectionBackColor();
			this.ResetInactiveSelectionForeColor();

			this.ResetSelectionVisualStyle();
			this.ResetInactiveSelectionVisualStyle();
			this.ResetErrorVisualStyle();

			foreach( Column column in this.Columns )
				column.ResetStyle();

			base.ResetStyle();
		}

		/// <summary>
		/// Layout lives on the host control, so this does nothing while the grid is detached.
		/// </summary>
		public void UpdateRectangles()
		{
			GridControl gridControl = this.GridControl;

			if( gridControl != null )
			{
				gridControl.UpdateRectangles();
			}
		}

		/// <summary>
		/// Rebinds both properties in one call, then raises DataBindingChanged, DataSourceChanged
		/// and DataMemberChanged in that order, even when neither value changed.
		/// </summary>
		public void SetDataBinding( object dataSource, string dataMember )
		{
			m_dataManager.SetDataBinding( dataSource, dataMember );
			this.OnDataBindingChanged( EventArgs.Empty );
			this.OnDataSourceChanged( EventArgs.Empty );
			this.OnDataMemberChanged( EventArgs.Empty );
		}

		/// <summary>
		/// A synchronized detail forwards to its root, which regroups every grid sharing its
		/// templates. Validation runs before any teardown, so a GroupBy naming a missing or
		/// ungroupable column throws while the old grouping is still in place.
		/// </summary>
		public void UpdateGrouping()
		{
			if( this.IsSynchronizedDetail )
			{
				this.SynchronizedRootGrid.UpdateGrouping();
				return;
			}

			this.ValidateGroupTemplates();

			this.UpdateGroupingOfMySelfAndSyncronizedChild( false );
		}

		/// <summary>
		/// A synchronized detail forwards to its root; otherwise this grid rebuilds its working
		/// detail templates and every row's detail grids.
		/// </summary>
		public void UpdateDetailGrids()
		{
			if( this.IsSynchronizedDetail )
			{
				this.SynchronizedRootGrid.UpdateDetailGrids();
				return;
			}

			this.UpdateDetailGridsOfMySelfAndSyncronizedChild();
		}

		/// <summary>
		/// Empties the grid in an order that keeps state consistent: templates and header/footer
		/// rows go first, the data manager is unbound with a null source and member before the data
		/// rows are cleared, then the styles and columns; a fresh row template replaces the old
		/// one, and finally style, report style and layout are reset.
		/// </summary>
		public virtual void Clear()
		{
			m_detailGridTemplates.Clear();
			m_groupTemplates.Clear();
			HeaderRows.Clear();
			FooterRows.Clear();

			m_dataManager.ForceDataBinding( null, null, false, true );

			GetDataRowsCore().Clear();

			m_dataRowTemplateStyles.Clear();

			m_columns.Clear();

			// Goes through the DataRowTemplate setter, so the new template is also registered in
			// the weak template list; the old one stays registered while it is alive.
			this.DataRowTemplate = new DataRow();

			this.ResetStyle();
			this.ResetReportStyle();
			this.UpdateRectangles();
		}

		#endregion

		#region Events

		// Event Key
		private static readonly object AddingDataRowEventKey = new object();

		/// <summary>
		/// Raised through InvokeAddingDataRow when the data manager is about to add a row.
		/// </summary>
		[Category( "Data" ), Description( "Raised when a new data row is about to be added to the grid." )]
		public event AddingDataRowEventHandler AddingDataRow
		{
			add
			{
				this.AddHandler( AddingDataRowEventKey, value );
			}
			remove
			{
				this.RemoveHandler( AddingDataRowEventKey, value );
			}
		}

		// Event Key
		private static readonly object ColumnRemovedEventKey = new object();

		/// <summary>
		/// Raised through InvokeColumnRemoved with the removed column and its former index.
		/// </summary>
		[Category( "Data" ), Description( "Raised when a column is removed from the grid." )]
		public event ColumnRemovedEventHandler ColumnRemoved
		{
			add
			{
				this.AddHandler( ColumnRemovedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( ColumnRemovedEventKey, value );
			}
		}

		// Event Key
		private static readonly object ColumnAddedEventKey = new object();

		/// <summary>
		/// Raised through InvokeColumnAdded with the new column.
		/// </summary>
		[Category( "Data" ), Description( "Raised when a column is added to the grid." )]
		public event ColumnAddedEventHandler ColumnAdded
		{
			add
			{
				this.AddHandler( ColumnAddedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( ColumnAddedEventKey, value );
			}
		}

		// Event Key
		private static readonly object DataBindingChangedEventKey = new object();

		/// <summary>
		/// Raised by the DataSource and DataMember setters and by SetDataBinding, always before the
		/// property-specific event.
		/// </summary>
		[Category( "Data" ), Description( "Raised when the values of the DataSource or DataMember properties are changed, or when the SetDataBinding method is called." )]
		public event System.EventHandler DataBindingChanged
		{
			add
			{
				this.AddHandler( DataBindingChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( DataBindingChangedEventKey, value );
			}
		}

		// Event Key
		private static readonly object InitializingDetailGridEventKey = new object();

		/// <summary>
		/// Raised on the parent grid by Initialize, once for each detail grid created under one of
		/// its data rows.
		/// </summary>
		[Category( "Data" ), Description( "Raised for each DataRow about to be added to the detail grid to initialize its detail grid(s)." )]
		public event InitializingDetailGridEventHandler InitializingDetailGrid
		{
			add
			{
				this.AddHandler( InitializingDetailGridEventKey, value );
			}
			remove
			{
				this.RemoveHandler( InitializingDetailGridEventKey, value );
			}
		}

		// Event Key
		private static readonly object QueryGroupKeysEventKey = new object();

		/// <summary>
		/// Raised by CalculateGroupKey after the keys are computed from the group templates, so
		/// handlers can replace entries in the key list before the row is placed in groups.
		/// </summary>
		[Category( "Data" ), Description( "Raised after a data row has been built in order to group it." )]
		public event QueryGroupKeysEventHandler QueryGroupKeys
		{
			add
			{
				this.AddHandler( QueryGroupKeysEventKey, value );
			}
			remove
			{
				this.RemoveHandler( QueryGroupKeysEventKey, value );
			}
		}

		// Event Key
		private static readonly object SortedEventKey = new object();

		/// <summary>
		/// Raised at the end of ResortDataRows, after the rows are ordered and the current row has
		/// been moved.
		/// </summary>
		[Category( "Data" ), Description( "Raised when the grid has been sorted." )]
		public event EventHandler Sorted
		{
			add
			{
				this.AddHandler( SortedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( SortedEventKey, value );
			}
		}

		// Event Key
		private static readonly object GroupingUpdatedEventKey = new object();

		/// <summary>
		/// Raised at the end of UpdateGroupingOfMySelfAndSyncronizedChild, after grouping and
		/// sorting have finished.
		/// </summary>
		[Category( "Data" ), Description( "Raised when the data rows in the grid have been grouped." )]
		public event EventHandler GroupingUpdated
		{
			add
			{
				this.AddHandler( GroupingUpdatedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( GroupingUpdatedEventKey, value );
			}
		}

		// Event Key
		private static readonly object InitializingNewDataRowEventKey = new object();

		/// <summary>
		/// Raised through OnInitializingNewDataRow, which is protected internal so collection code
		/// can reach it.
		/// </summary>
		[Category( "Data" ), Description( "Raised only by the DataRowList.AddNew method to initialize the default values of cells in the data row." )]
		public event InitializingNewDataRowEventHandler InitializingNewDataRow
		{
			add
			{
				this.AddHandler( InitializingNewDataRowEventKey, value );
			}
			remove
			{
				this.RemoveHandler( InitializingNewDataRowEventKey, value );
			}
		}

		// Event Key
		private static readonly object GroupAddedEventKey = new object();

		/// <summary>
		/// Raised by CreateGroups for each group it creates, with the data row that caused it,
		/// whether or not the group is being built during a full regroup.
		/// </summary>
		[Category( "Data" ), Description( "Raised when a new group is added to the grid." )]
		public event GroupAddedEventHandler GroupAdded
		{
			add
			{
				this.AddHandler( GroupAddedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( GroupAddedEventKey, value );
			}
		}


		#endregion

		#region ISupportInitialize Members

		/// <summary>
		/// True while at least one BeginInit has not been matched by an EndInit.
		/// </summary>
		[Browsable( false )]
		public bool InBatchInitialization
		{
			get
			{
				return !( m_batchInitialisationCount == 0 );
			}
		}

		/// <summary>
		/// Nesting counter. Only the outermost call snapshots the sorted columns and their
		/// directions, which EndInit uses to roll back a failed sort, and propagates BeginInit to
		/// the parent grid, so the parent stays in batch mode as long as this grid is.
		/// </summary>
		public virtual void BeginInit()
		{
			m_batchInitialisationCount++;

			if( m_batchInitialisationCount == 1 )
			{
				// Save old sort info
				int count = m_sortedColumns.Count;
				// The snapshot copies each column together with its direction at this moment,
				// because a column's SortDirection can change during batch edits.
				m_oldSortedColumn = new SortedColumn[ count ];
				for( int i = 0; i < count; i++ )
				{
					Column column = m_sortedColumns[ i ];
					m_oldSortedColumn[ i ] = new DetailGrid.SortedColumn( column, column.SortDirection );
				}

				this.BeginParentGridInit();
			}
		}

		/// <summary>
		/// Decrements without going below zero; the call that leaves the count at zero does the
		/// deferred work in order: resequence column positions, drop invalid sorted columns, read
		/// rows not yet created, build detail grids, build grouping, then sort groups and rows. The
		/// finally block balances the parent's BeginInit even when a step throws. A call made while
		/// the count is already zero runs this work again.
		/// </summary>
		public virtual void EndInit()
		{
			if( m_batchInitialisationCount > 0 )
				m_batchInitialisationCount--;

			if( m_batchInitialisationCount == 0 )
			{
				try
				{
					// Validate that a GridControl is attached in that case.
					GridControl gridControl = this.GridControl;

					// Resequence the column display positions if it has changed.
					if( m_columnDisplayPositionChanged == true )
					{
						m_columnDisplayPositionChanged = false;
						m_columns.ResequenceColumnDisplayPosition( null, true );
					}

					// Sorted columns that became invalid during batch edits are removed before any
					// sort reads the list.
					m_sortedColumns.PurgeInvalidColumn();

					// Rows are read now if the data manager did not create them while batch mode
					// deferred the work.
					if( m_dataManager.CreateDataRowsDone == false )
					{
						m_dataManager.ReadDataRows();
					}

					// The m_inUpdateDetailGrids check avoids re-entering an update that is already
					// running, which UpdateDetailGridsOfMySelfAndSyncronizedChild would reject
					// with an exception.
					if( ( m_detailGridCreated == false ) && ( m_inUpdateDetailGrids == false ) )
						this.UpdateDetailGrids();

					if( m_groupCreated == false )
					{
						try
						{
							// On failure the grid body is cleared while the detail-grid tree is
							// kept, and the exception is rethrown to the caller.
							this.UpdateGrouping();
						}
						catch
						{
							// Clean up grid body, but don't want to destroy the tree structure
							this.ClearGridBody( false );
							throw;
						}
					}

					if( m_groupCreated == true )
					{
						try
						{
							// Groups are sorted first. m_sortDataRowDone is passed as the reset
							// flag, so ResortGroups moves the current and first visible rows only
							// when the rows need no further sorting; otherwise ResortDataRows does
							// that next.
							if( !m_sortGroupDone )
							{
								ResortGroups( -1, m_sortDataRowDone );
							}

							if( !m_sortDataRowDone )
							{
								ResortDataRows();
							}
						}
						catch
						{
							// The counter is raised so that ResortDataRows, ResortGroups and the
							// other checks of InBatchInitialization defer work while the old sort
							// is restored; finally lowers it again.
							m_batchInitialisationCount++;

							try
							{

								this.m_sortedColumns.Clear();
								// The snapshot from BeginInit is re-added column by column, and a
								// column that can no longer be added is skipped individually, so
								// the restore itself does not throw.
								foreach( SortedColumn sortColumn in this.m_oldSortedColumn )
								{
									try
									{
										this.m_sortedColumns.Add( sortColumn.Column, ( sortColumn.SortDirection == Xceed.Grid.SortDirection.Ascending ) );
									}
									catch
									{
									}
								}

								// The sort flags and every group level are marked sorted, so no
								// later pass retries the sort that failed; the rows keep whatever
								// order they had.
								this.m_sortGroupDone = true;
								this.m_sortDataRowDone = true;


								foreach( GroupLevel groupLevel in this.m_groupLevels )
								{
									groupLevel.SetIsSorted( this, true );
								}

								this.Invalidate();
							}
							finally
							{
								m_batchInitialisationCount--;
							}
							// The original exception from the failed sort reaches the caller after
							// the rollback.
							throw;
						}
					}
				}
				finally
				{
					// Always releases the BeginInit that BeginParentGridInit placed on the parent.
					this.EndParentGridInit();
				}
			}
		}

		#endregion

		#region IGridAmbientParent Members

		/// <summary>
		/// The ambient parent is the owning grid, through which ambient values are inherited.
		/// </summary>
		public override GridElement AmbientParent
		{
			get
			{
				return this.ParentGrid;
			}
		}

		#endregion

		/// <summary>
		/// Stricter than GetPaintable: a grid in no list, or in a template list, cannot be
		/// paintable, and a grid without a parent data row also cannot be. Only then are the parent
		/// row's rules and the base rules checked.
		/// </summary>
		[System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal override bool GetCanBePaintable()
		{
			Xceed.Grid.Collections.IStructuredList containingList = this.ContainingList;
			if( containingList == null )
				return false;

			if( containingList.ListType == Xceed.Grid.Collections.StructuredListType.Template )
				return false;

			DataRow parentDataRow = this.ParentDataRow;
			if( ( parentDataRow == null ) || ( parentDataRow.GetCanBePaintableAssumingParentIsPaintable() == false ) )
				return false;

			return base.GetCanBePaintable();
		}

		/// <summary>
		/// Template grids never paint. A parent data row, when present, must itself be paintable
		/// assuming its parent is; a grid without a parent row defers directly to the base rules.
		/// </summary>
		[System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal override bool GetPaintable()
		{
			Xceed.Grid.Collections.IStructuredList containingList = this.ContainingList;
			if( ( containingList == null ) || ( containingList.ListType == Xceed.Grid.Collections.StructuredListType.Template ) )
				return false;

			DataRow parentDataRow = this.ParentDataRow;
			if( parentDataRow != null )
			{
				if( parentDataRow.GetPaintableAssumingParentIsPaintable() == false )
					return false;
			}

			return base.GetPaintable();
		}
		#endregion

		#endregion

		#region protected members

		#region Methods

		/// <summary>
		/// Raises the parent grid's InitializingDetailGrid for this grid; CreateDetailGrids calls
		/// it right after adding the grid to a data row, so handlers see the grid in place. It does
		/// nothing when there is no parent grid.
		/// </summary>
		protected virtual void Initialize()
		{
			DetailGrid parentGrid = this.ParentGrid;

			if( parentGrid != null )
			{
				InitializingDetailGridEventArgs e = new InitializingDetailGridEventArgs( this );
				parentGrid.InvokeOnInitializingDetailGrid( e );
			}
		}

		/// <summary>
		/// Cloning factory used throughout this class; a subclass overrides it to return its own
		/// type, so templates of that type produce clones of that type.
		/// </summary>
		internal protected virtual DetailGrid CreateInstance( DetailGrid synchronizationRoot )
		{
			return new DetailGrid( this, synchronizationRoot );
		}

		#endregion

		#region Events

		/// <summary>
		/// Raises Sorted; called at the end of ResortDataRows.
		/// </summary>
		protected virtual void OnSorted( System.EventArgs e )
		{
			this.RaiseEvent( SortedEventKey, e );
		}

		/// <summary>
		/// Raises QueryGroupKeys; handlers may edit the key list in place before it is used.
		/// </summary>
		protected virtual void OnQueryGroupKeys( QueryGroupKeysEventArgs e )
		{
			this.RaiseEvent( QueryGroupKeysEventKey, e );
		}

		/// <summary>
		/// Raises GroupAdded for a newly created group.
		/// </summary>
		protected virtual void OnGroupAdded( GroupAddedEventArgs e )
		{
			this.RaiseEvent( GroupAddedEventKey, e );
		}

		/// <summary>
		/// Raises AddingDataRow through InvokeAddingDataRow.
		/// </summary>
		protected virtual void OnAddingDataRow( AddingDataRowEventArgs e )
		{
			this.RaiseEvent( AddingDataRowEventKey, e );
		}

		/// <summary>
		/// Raises ColumnAdded through InvokeColumnAdded.
		/// </summary>
		protected virtual void OnColumnAdded( ColumnAddedEventArgs e )
		{
			this.RaiseEvent( ColumnAddedEventKey, e );
		}

		/// <summary>
		/// Raises ColumnRemoved through InvokeColumnRemoved.
		/// </summary>
		protected virtual void OnColumnRemoved( ColumnRemovedEventArgs e )
		{
			this.RaiseEvent( ColumnRemovedEventKey, e );
		}

		/// <summary>
		/// Raises DataBindingChanged; the binding setters call it before their property-specific
		/// event.
		/// </summary>
		protected virtual void OnDataBindingChanged( EventArgs e )
		{
			this.RaiseEvent( DataBindingChangedEventKey, e );
		}

		/// <summary>
		/// Raises InitializingDetailGrid on this grid for a child grid being initialized.
		/// </summary>
		protected virtual void OnInitializingDetailGrid( InitializingDetailGridEventArgs e )
		{
			this.RaiseEvent( InitializingDetailGridEventKey, e );
		}

		/// <summary>
		/// Raises InitializingNewDataRow; protected internal so collection code can reach it.
		/// </summary>
		protected internal virtual void OnInitializingNewDataRow( InitializingNewDataRowEventArgs e )
		{
			this.RaiseEvent( InitializingNewDataRowEventKey, e );
		}

		/// <summary>
		/// Raises GroupingUpdated once regrouping and sorting are complete.
		/// </summary>
		protected virtual void OnGroupingUpdated( EventArgs e )
		{
			this.RaiseEvent( GroupingUpdatedEventKey, e );
		}


		#endregion

		#region Properties

		/// <summary>
		/// The working detail templates from which per-row detail grids are cloned.
		/// </summary>
		internal DetailGridTemplateList DetailGridTemplatesToUse
		{
			get
			{
				return m_detailGridTemplatesToUse;
			}
		}

		/// <summary>
		/// The grid that owns the column list; for a grid that is not a synchronized detail this is
		/// the grid itself.
		/// </summary>
		internal DetailGrid SynchronizedRootGrid
		{
			get
			{
				return m_columns.ParentGrid;
			}
		}

		#region DuringTemplateInitialization Property

		/// <summary>
		/// Key for a flag stored only while true.
		/// </summary>
		private static readonly object DuringTemplateInitializationPropertyKey = new object();

		/// <summary>
		/// Setting false removes the entry instead of storing false. AddColumnToRows and
		/// RemoveColumnFromRows check it so column changes are not pushed to synchronized details
		/// while a template is temporarily bound to sample data.
		/// </summary>
		internal bool DuringTemplateInitialization
		{
			get
			{
				object value = GetPropertyValue( DuringTemplateInitializationPropertyKey );
				return ( ( value != PropertyNotSetObject ) && ( (bool)value ) );
			}
			set
			{
				if( value == false )
				{
					RemovePropertyValue( DuringTemplateInitializationPropertyKey );
					return;
				}

				SetPropertyValue( DuringTemplateInitializationPropertyKey, value );
			}
		}

		#endregion

		/// <summary>
		/// True when at least one working detail template exists, that is, when rows of this grid
		/// get detail grids.
		/// </summary>
		internal bool HaveDetailGrids
		{
			get
			{
				return ( !( m_detailGridTemplatesToUse.Count == 0 ) );
			}
		}

		/// <summary>
		/// Walks upward: at each level the list containing the current grid must be the parent
		/// grid's m_detailGridTemplatesToUse, and the walk must reach a MasterGrid. So a working
		/// template directly under the master, or under a chain of working templates, is a root; a
		/// per-row detail grid or a design-time template is not. A null argument means this grid's
		/// own containing list.
		/// </summary>
		internal bool IsSynchronizedRoot( Xceed.Grid.Collections.IStructuredList containingList )
		{
			if( containingList == null )
			{
				containingList = this.ContainingList;
			}

			if( containingList == null )
				return false;

			DetailGrid parentGrid = containingList.Parent as DetailGrid;
			if( parentGrid == null )
				return false;

			do
			{
				DetailGridTemplateList detailGridsToUse = parentGrid.m_detailGridTemplatesToUse;

				// Being in any other list, such as a data row's detail grids or design-time
				// templates, means this grid is not a template in the working chain.
				if( detailGridsToUse != containingList )
					return false; // We are not the root of the subtree.

				if( parentGrid is Xceed.Grid.MasterGrid )
					return true;

				// Moves one level up: the parent grid's own containing list becomes the list to
				// test.
				containingList = parentGrid.ContainingList;
				if( containingList == null )
					return false;

				parentGrid = containingList.Parent as DetailGrid;
			}
			while( parentGrid != null );

			return false;
		}

		/// <summary>
		/// False before m_columns exists, as after the minimal constructor; afterwards true when
		/// the column list belongs to another grid, which is the case after CopyDetailGridFrom
		/// shares a root's lists.
		/// </summary>
		internal bool IsSynchronizedDetail
		{
			get
			{
				if( m_columns == null )
					return false;

				return ( m_columns.ParentGrid != this );
			}
		}

		/// <summary>
		/// True while UpdateGroupingOfMySelfAndSyncronizedChild is inserting rows;
		/// DataManager_DataRowsChanged returns early during that time, and CreateGroups appends
		/// groups without sorting them.
		/// </summary>
		internal bool InUpdateGrouping
		{
			get
			{
				return m_inUpdateGrouping;
			}
		}

		internal GroupTemplateList GroupTemplatesToUse
		{
			get
			{
				return m_groupTemplatesToUse;
			}
		}

		internal DataManager DataManager
		{
			get
			{
				return m_dataManager;
			}
		}

		internal StructuredWeakRefRowList DataRowTemplates
		{
			get
			{
				return m_dataRowTemplates;
			}
		}

		internal Xceed.Grid.Collections.GroupLevelList GroupLevels
		{
			get
			{
				return m_groupLevels;
			}
		}

		#region PaintableRowCount Property

		/// <summary>
		/// The setter applies the difference to this grid and to every ancestor grid, so each
		/// ancestor's count includes the rows of its descendants. Example: this grid has 5 and its
		/// parent 20; setting 8 adds 3 to each, giving 8 and 23.
		/// </summary>
		internal int PaintableRowCount
		{
			get
			{
				return m_paintableRowCount;
			}
			set
			{
				DetailGrid grid = this;
				int difference = value - m_paintableRowCount;

				while( grid != null )
				{
					grid.m_paintableRowCount += difference;
					grid = grid.ParentGrid;
				}
			}
		}

		/// <summary>
		/// Zeroes only this grid's own count; the ancestors keep the rows this grid had
		/// contributed.
		/// </summary>
		internal void ResetPaintableRowCount()
		{
			m_paintableRowCount = 0;
		}


		#endregion

		/// <summary>
		/// Null until a GroupByRow registers; RemoveGroupByRowsToNotifyOfColumnChange sets it back
		/// to null when the last one leaves.
		/// </summary>
		internal Xceed.Grid.Collections.RowList GroupByRowsToNotifyOfColumnChange
		{
			get
			{
				return m_groupByRowsToNotifyOfColumnChange;
			}
		}


		#endregion

		/// <summary>
		/// Expanding a bound grid whose rows were deferred while it was collapsed creates them now,
		/// after the base expansion logic.
		/// </summary>
		internal override void ExpandingGroupBase()
		{
			base.ExpandingGroupBase();

			// Create the DataRows if we delayed the creation because we are bound
			// and our detailgrids were collapsed.
			if( this.ShouldDelayBoundDataRowCreation == true )
			{
				m_dataManager.CreateDataRows( true );
			}
		}

		/// <summary>
		/// Deep copy of a populated grid. Columns are snapshotted first, since the copied group
		/// templates rebind their cells to that order. Synchronized roots register
		/// original-to-clone pairs and copy recursively; other grids clone each working detail
		/// template without data and then copy its data. Group templates, group levels and the
		/// current sort are copied, and every build flag is set, because the copied state is
		/// already grouped and sorted.
		/// </summary>
		internal void CopyDataFrom( DetailGrid source, System.Collections.Hashtable synchronizationRoots, bool isDetailGridTemplate, bool isSynchronizedRoot, bool isRootGrid, System.Collections.Hashtable clonedTemplateList )
		{
			// The current column order is captured before anything else, because the copied group
			// templates rebind their cells to it.
			Column[] columnInOrderOfParallelGroupTemplates = new Column[ m_columns.Count ];
			m_columns.CopyTo( columnInOrderOfParallelGroupTemplates, 0 );

			if( isSynchronizedRoot )
			{
				// For a synchronized root, the working template lists are paired up, registered in
				// synchronizationRoots and filled with data by UpdateSynchronizationRootTemplates.
				this.UpdateSynchronizationRootTemplates( source.m_detailGridTemplatesToUse, m_detailGridTemplatesToUse, synchronizationRoots, true, clonedTemplateList );
			}
			else
			{
				DetailGridTemplateList list = source.m_detailGridTemplatesToUse;
				int count = list.Count;

				for( int i = 0; i < count; i++ )
				{
					DetailGrid detailGridInList = list[ i ];
					// The clone's structure is built first with no rows; the next lines add it to
					// the working list and then copy the original's rows into it.
					DetailGrid detailGridInListClone = detailGridInList.CloneDetailGridWithoutData( synchronizationRoots, true, isRootGrid, clonedTemplateList );

					m_detailGridTemplatesToUse.InternalAdd( detailGridInListClone );
					detailGridInListClone.CopyDataFrom( detailGridInList, synchronizationRoots, true, false, isRootGrid, clonedTemplateList );
				}
			}

			// The root grid also registers its working templates, without copying data, so that
			// CloneDetailGridWithoutData can find the cloned root of a synchronized detail.
			if( isRootGrid )
			{
				this.UpdateSynchronizationRootTemplates( source.m_detailGridTemplatesToUse, m_detailGridTemplatesToUse, synchronizationRoots, false, clonedTemplateList );
			}

			// Copy the group templates.
			int gtCount = source.m_groupTemplatesToUse.Count;
			for( int gti = 0; gti < gtCount; gti++ )
			{
				Group group = source.m_groupTemplatesToUse[ gti ].CreateInstance();
				m_groupTemplatesToUse.InternalAdd( group );
				group.DetachFromTemplate( source.m_groupTemplatesToUse[ gti ], false, clonedTemplateList, true );
				// Cells of each copied group template are pointed at this grid's columns by
				// position.
				group.AssignNewColumnOnCells( columnInOrderOfParallelGroupTemplates );
			}

			// A synchronized detail shares its root's group levels, so levels are copied only from
			// a grid that owns them; each new level is paired with the working group template at
			// the same index.
			if( !source.IsSynchronizedDetail )
			{
				GroupLevelList groupLevelList = source.m_groupLevels;
				int groupLevelCount = groupLevelList.Count;

				for( int gli = 0; gli < groupLevelCount; gli++ )
				{
					m_groupLevels.InternalAdd( new GroupLevel( groupLevelList[ gli ], this, m_groupTemplatesToUse[ gli ] ) );
				}
			}

			if( source.m_currentSort != null )
			{
				// Each SortedColumnInfo is copied, so a later quick-reverse check on one grid does
				// not see entries owned by the other.
				m_currentSort = new SortedColumnInfo[ source.m_currentSort.Length ];
				for( int i = 0; i < source.m_currentSort.Length; i++ )
				{
					m_currentSort[ i ] = new SortedColumnInfo( source.m_currentSort[ i ] );
				}
			}

			// The copied state is already grouped, with detail grids built and rows and groups
			// sorted, so EndInit and later updates do not rebuild it.
			m_groupCreated = true;
			m_detailGridCreated = true;
			m_sortDataRowDone = true;
			m_sortGroupDone = true;

			// The data manager copies its rows first; the overload called next places those rows
			// into groups that mirror the source.
			DataRowList rows = m_dataManager.CopyDataFrom( source.m_dataManager, isDetailGridTemplate, clonedTemplateList );

			this.CopyDataFrom( source, rows, synchronizationRoots, columnInOrderOfParallelGroupTemplates, clonedTemplateList );
		}

		/// <summary>
		/// Clones the grid's structure without rows. A synchronized detail is attached to the clone
		/// of its root, looked up in synchronizationRoots; with no map, or no entry for the root,
		/// it becomes an independent clone because CreateInstance receives null.
		/// </summary>
		internal DetailGrid CloneDetailGridWithoutData( System.Collections.Hashtable synchronizationRoots, bool isDetailGridTemplate, bool isSynchronizedRoot, System.Collections.Hashtable clonedTemplateList )
		{
			DetailGrid parentGrid = null;
			bool isSynchronizedDetail = this.IsSynchronizedDetail;

			if( isSynchronizedDetail && ( synchronizationRoots != null ) )
			{
				parentGrid = synchronizationRoots[ this.SynchronizedRootGrid ] as DetailGrid;
			}

			DetailGrid grid = this.CreateInstance( parentGrid );

			// Events are not copied, and the clone map records row and cell pairs for the data
			// copy that follows.
			grid.DetachFromTemplate( this, false, clonedTemplateList, isDetailGridTemplate );

			return grid;
		}

		/// <summary>
		/// For a synchronized detail the row is stored on the root, so column changes made through
		/// the shared list reach it once. The list is created lazily with capacity 1.
		/// </summary>
		internal void AddGroupByRowsToNotifyOfColumnChange( GroupByRow row )
		{
			if( this.IsSynchronizedDetail )
			{
				this.SynchronizedRootGrid.AddGroupByRowsToNotifyOfColumnChange( row );
				return;
			}

			if( m_groupByRowsToNotifyOfColumnChange == null )
			{
				m_groupByRowsToNotifyOfColumnChange = new Xceed.Grid.Collections.RowList( 1 );
			}

			m_groupByRowsToNotifyOfColumnChange.InternalAdd( row );
		}

		/// <summary>
		/// Mirrors the add by forwarding to the root; the list is set back to null once empty, so
		/// null always means there are no rows to notify.
		/// </summary>
		internal void RemoveGroupByRowsToNotifyOfColumnChange( GroupByRow row )
		{
			if( this.IsSynchronizedDetail )
			{
				this.SynchronizedRootGrid.RemoveGroupByRowsToNotifyOfColumnChange( row );
				return;
			}

			if( m_groupByRowsToNotifyOfColumnChange != null )
			{
				m_groupByRowsToNotifyOfColumnChange.InternalRemove( row );

				if( m_groupByRowsToNotifyOfColumnChange.Count == 0 )
				{
					m_groupByRowsToNotifyOfColumnChange = null;
				}
			}
		}

		/// <summary>
		/// A null group throws; duplicates are ignored. ResortGroups resets the running statistics
		/// of each listed group after sorting, and UpdateGroupingOfMySelfAndSyncronizedChild clears
		/// the list before rebuilding.
		/// </summary>
		internal void AddGroupToNotifyOfSortChange( Group group )
		{
			if( group == null )
				throw new ArgumentNullException( "group" );

			if( m_groupsToNotifyOfSortChange == null )
			{
				m_groupsToNotifyOfSortChange = new Xceed.Grid.Collections.GroupList();
			}

			if( !m_groupsToNotifyOfSortChange.Contains( group ) )
			{
				m_groupsToNotifyOfSortChange.InternalAdd( group );
			}
		}

		#region ShouldDelayBoundDataRowCreation Property

		/// <summary>
		/// True only when the rows have not been created, the grid is collapsed, and it is bound;
		/// DataRows and ExpandingGroupBase then create the rows on demand.
		/// </summary>
		internal bool ShouldDelayBoundDataRowCreation
		{
			get
			{
				if( ( m_dataManager.CreateDataRowsDone == false ) && ( this.Collapsed == true ) && m_dataManager.Bound )
					return true;

				return false;
			}
		}


		#endregion

		/// <summary>
		/// Reacts to a change in the bound data's field layout. The body is always cleared first. A
		/// synchronized detail only validates or adjusts its shared columns, since it cannot add
		/// its own. Otherwise every bound column is unlinked and relinked or created by name; if
		/// that fails, all links are dropped again so no column keeps a stale field index.
		/// </summary>
		internal virtual void DataManager_DataStructureChanged()
		{
			this.ClearGridBody( true );

			if( this.IsSynchronizedDetail )
			{
				// With AutoCreateColumns on, the new fields must match the shared columns exactly;
				// with it off, only columns whose binding info is not yet set are initialized.
				if( AutoCreateColumns )
				{
					// Check if DataBoundColumn bindings are valid.
					this.CheckDataBoundColumns();
				}
				else
				{
					// Adjust the DataBoundColumn binding by name.  This method
					// will throw an exception if a new database is bound.
					this.AdjustColumnsBindingInfo();
				}
				return;
			}

			// If the datasource is changed connect the matching bound columns
			// to the correct index. Create columns if the autocreate flag is set.
			this.UnlinkDataBoundColumns();

			// If AddDataBoundColumns throws, for example on a name clash with an unbound column,
			// the partial links it made are removed before rethrowing.
			try
			{
				this.AddDataBoundColumns();
			}
			catch
			{
				this.UnlinkDataBoundColumns();
				throw;
			}
		}

		/// <summary>
		/// Applies one row change from the data manager to the grouped body. During a full regroup
		/// the change is ignored, since the regroup places every row. Insertions either trigger a
		/// full regroup or insert one row, and similarly a full or a per-row detail-grid build;
		/// modifications move the row; removals detach it; a reset regroups and rebuilds
		/// everything.
		/// </summary>
		internal void DataManager_DataRowsChanged( DataRowsChangedEventArgs e )
		{
			// If we are inside UpdateGrouping(), UpdateGrouping() will take care
			// of balancing our rows.
			if( m_inUpdateGrouping == true )
				return;

			switch( e.DataRowsChangedType )
			{
				case DataRowsChangedType.Inserted:
					// Unbound, ungrouped and not in batch mode: the body is built in full,
					// starting with the root's templates when this is a synchronized detail;
					// otherwise the single row is inserted into the existing groups.
					if( ( m_groupCreated == false ) && ( m_dataManager.Bound == false ) && ( this.InBatchInitialization == false ) )
					{
						if( this.IsSynchronizedDetail )
						{
							// For a synchronized detail the group templates are the root's list,
							// so its Parent is the grid whose working group templates must exist
							// before this grid can group.
							DetailGrid parentDetailGrid = (DetailGrid)m_groupTemplates.Parent;
							if( ( parentDetailGrid.m_groupCreated == false ) && ( parentDetailGrid.InBatchInitialization == false ) )
							{
								parentDetailGrid.ValidateGroupTemplates();
								parentDetailGrid.UpdateSynchronizedRootGrouping();
							}
						}

						this.ValidateGroupTemplates();
						this.UpdateGroupingOfMySelfAndSyncronizedChild( false );
					}
					else
					{
						// Inserts the row into its group at its sorted position, then makes it the
						// current row through the root grid.
						this.InsertDataRowInGroup( e.NewDataRow );

						GridControl gridControl = this.GridControl;
						if( gridControl != null )
						{
							gridControl.RootGrid.SetCurrentRowToNewDataRow();

							// If the root still has no current row, the control re-picks both the
							// first visible row and the current row.
							if( gridControl.RootGrid.CurrentRow == null )
								gridControl.ResetFirstVisibleBodyRowAndCurrentRow();
						}
					}

					// Same choice for detail grids: either a full build, preceded by the root's
					// when synchronized, or only the new row's detail grids.
					if( ( m_detailGridCreated == false ) && ( m_dataManager.Bound == false ) && ( this.InBatchInitialization == false ) )
					{
						if( this.IsSynchronizedDetail )
						{
							DetailGrid rootGrid = this.SynchronizedRootGrid;
							if( ( rootGrid.m_detailGridCreated == false ) && ( rootGrid.InBatchInitialization == false ) )
							{
								UpdateSynchronizedRootDetailGrids( rootGrid );
							}
						}

						this.UpdateDetailGridsOfMySelfAndSyncronizedChild();
					}
					else
					{
						// The root's cached SynchronizeDetailGridsToUse decides whether the new
						// row's detail grids share their templates' lists or are independent
						// copies.
						bool synchronizeDetailGrids = false;
						MasterGrid rootGrid = this.GetRootGrid();
						if( rootGrid != null )
						{
							synchronizeDetailGrids = rootGrid.SynchronizeDetailGridsToUse;
						}

						this.CreateDetailGrids( e.NewDataRow, synchronizeDetailGrids );
					}

					break;

				case DataRowsChangedType.Modified:
					{
						// Only a row already placed in a built group is moved; otherwise the
						// change is left to a later build.
						DataRow dataRow = e.NewDataRow;
						GroupBase parentGroup = dataRow.ParentGroup;

						if( ( parentGroup != null ) && parentGroup.Built )
						{
							// RepositionDataRow moves the row to its new group or sorted position;
							// the group's DataRowsChanged then lets it refresh dependents.
							this.RepositionDataRow( parentGroup, dataRow.ContainingListIndex );
							parentGroup.InvokeOnDataRowsChanged( EventArgs.Empty );
						}
					}
					break;

				case DataRowsChangedType.Removed:
					// Detaches the row and drops its group when the group empties; the current row
					// is then re-chosen through the root grid.
					this.RemoveDataRowFromGroup( e.OldDataRow );

					GridControl gridControl_RemoveDataRowFromGroup = this.GridControl;
					if( gridControl_RemoveDataRowFromGroup != null )
					{
						gridControl_RemoveDataRowFromGroup.RootGrid.SetCurrentRowToNewDataRow();
					}
					break;

				case DataRowsChangedType.Reset:
					{
						// Reset rebuilds grouping and then detail grids. A synchronized detail
						// first makes sure its root's working templates exist, because grouping
						// reads them.
						bool isSynchronizedDetail = this.IsSynchronizedDetail;

						try
						{
							if( isSynchronizedDetail )
							{
								DetailGrid rootGrid = this.SynchronizedRootGrid;
								if( ( rootGrid.m_groupCreated == false ) && ( rootGrid.InBatchInitialization == false ) )
								{
									rootGrid.ValidateGroupTemplates();
									rootGrid.UpdateSynchronizedRootGrouping();
								}
							}

							this.ValidateGroupTemplates();
							this.UpdateGroupingOfMySelfAndSyncronizedChild( true );
						}
						catch
						{
							// A failed regroup leaves an empty body, with the tree structure kept,
							// before the exception propagates; detail grids are not rebuilt in
							// that case.
							this.ClearGridBody( false );
							throw;
						}

						if( isSynchronizedDetail )
						{
							DetailGrid rootGrid = this.SynchronizedRootGrid;
							if( ( rootGrid.m_detailGridCreated == false ) && ( rootGrid.InBatchInitialization == false ) )
							{
								UpdateSynchronizedRootDetailGrids( rootGrid );
							}
						}

						this.UpdateDetailGridsOfMySelfAndSyncronizedChild();
					}
					break;

				default:
					// Any DataRowsChangedType value not handled above is reported as an internal
					// error with its name in the message.
					throw new GridInternalException( "An unexpected DataRowsChangedType value was passed in the DataRowsChanged handler: " + e.DataRowsChangedType.ToString() + "." );
			}
		}

		#region Members for Paintable Management

		/// <summary>
		/// Body traversal for this grid always starts at the hidden header rows, whatever the
		/// arguments.
		/// </summary>
		[System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal override Xceed.Grid.Collections.IStructuredList GetFirstList( bool onlyBody, bool includeCollapsedRows )
		{
			return m_hiddenHeaderRows;
		}

		/// <summary>
		/// And it always ends at the hidden footer rows.
		/// </summary>
		[System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal override Xceed.Grid.Collections.IStructuredList GetLastList( bool onlyBody, bool includeCollapsedRows )
		{
			return m_hiddenFooterRows;
		}

		/// <summary>
		/// Links the hidden lists around the base chain: hidden header, then the base's first list,
		/// and onward through the base chain until its last list, then hidden footer, then null.
		/// </summary>
		[System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal override Xceed.Grid.Collections.IStructuredList GetNextList( Xceed.Grid.Collections.IStructuredList list, bool onlyBody, bool includeCollapsedRows )
		{
			if( list == m_hiddenHeaderRows )
			{
				return base.GetFirstList( onlyBody, includeCollapsedRows );
			}
			else if( list == m_hiddenFooterRows )
			{
				return null;
			}
			else if( list == base.GetLastList( onlyBody, includeCollapsedRows ) )
			{
				return m_hiddenFooterRows;
			}

			return base.GetNextList( list, onlyBody, includeCollapsedRows );
		}

		/// <summary>
		/// The mirror of GetNextList: hidden footer, then the base's last list, back to the base's
		/// first list, then hidden header, then null.
		/// </summary>
		[System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal override Xceed.Grid.Collections.IStructuredList GetPreviousList( Xceed.Grid.Collections.IStructuredList list, bool onlyBody, bool includeCollapsedRows )
		{
			if( list == m_hiddenFooterRows )
			{
				return base.GetLastList( onlyBody, includeCollapsedRows );
			}
			else if( list == m_hiddenHeaderRows )
			{
				return null;
			}
			else if( list == base.GetFirstList( onlyBody, includeCollapsedRows ) )
			{
				return m_hiddenHeaderRows;
			}

			return base.GetPreviousList( list, onlyBody, includeCollapsedRows );
		}


		#endregion

		#endregion

		#region internal members

		#region Methods

		#region Accessibility and Containing List
		/// <summary>
		/// Each grid gets its own accessibility object bound to it.
		/// </summary>
		[System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal override GridElementAccessibleObject CreateAccessibilityInstance()
		{
			return new DetailGridAccessibleObject( this );
		}

		/// <summary>
		/// Rewires the grid when it moves between lists. While in batch mode, its BeginInit is
		/// released on the old parent before re-parenting and re-taken on the new parent
		/// afterwards. Paintable column counts are reduced by one grid's worth on removal and
		/// increased on insertion, and a grid moved into a list rebinds its data manager so it
		/// attaches to the current currency manager.
		/// </summary>
		[System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal override void OnContainingListChanged( Xceed.Grid.Collections.IStructuredList oldContainingList )
		{
			Xceed.Grid.Collections.IStructuredList containingList = this.ContainingList;

			if( containingList == null )
			{
				// A grid in batch mode holds a BeginInit on its old parent, which must be released
				// before the link to that parent is lost.
				if( ( this.InBatchInitialization == true ) && ( this.ParentGrid != null ) )
				{
					this.EndParentGridInit();
				}

				// NOTE: The control was removed, but we still must unbind
				// from the group templates. Because we cannot get the parent
				// detail grid at this time.
				GridControl gridControl = oldContainingList.Parent.GridControl;

				// Parent link cleared first; the old list's owner was read before, so it is still
				// reachable.
				this.SetParentGrid( null );

				if( gridControl != null )
				{
					// A detached template removes its columns only if it was a synchronized root
					// in that list; a detached per-row grid removes them unless it is a
					// synchronized detail. Both unbind from their data sources, with offset -1.
					if( oldContainingList.ListType == Xceed.Grid.Collections.StructuredListType.Template )
					{
						this.UpdateTemplatePaintableColumnCountAndBinding( gridControl.PaintManager, this.IsSynchronizedRoot( oldContainingList ), true, this, -1 );
					}
					else
					{
						this.UpdatePaintableColumnCountAndBinding( gridControl.PaintManager, !this.IsSynchronizedDetail, true, this, -1 );
					}
				}
			}
			else
			{
				// Placed under a data row: the parent grid is the row's grid.
				DataRow dataRow = this.ParentDataRow;

				if( dataRow != null )
				{
					if( ( this.InBatchInitialization == true ) && ( this.ParentGrid != null ) )
					{
						this.EndParentGridInit();
					}

					DetailGrid parentGrid = dataRow.ParentGrid;

					this.SetParentGrid( parentGrid );

					GridControl gridControl = this.GridControl;
					if( ( gridControl != null ) && ( this.IsSynchronizedDetail == false ) )
					{
						// A synchronized detail shares its root's columns, which are already
						// counted, so only an independent grid adds its own.
						this.UpdatePaintableColumnCountAndBinding( gridControl.PaintManager, true, false, this, 1 );
					}

					if( ( this.InBatchInitialization == true ) && ( parentGrid != null ) )
					{
						// Re-takes on the new parent the BeginInit that was released above.
						this.BeginParentGridInit();
					}
				}
				else
				{
					// Placed in a template list: the parent grid is the list's owner, and only a
					// synchronized root adds its template columns to the paint manager.
					if( ( this.InBatchInitialization == true ) && ( this.ParentGrid != null ) )
					{
						this.EndParentGridInit();
					}

					DetailGrid parentGrid = containingList.Parent as DetailGrid;

					this.SetParentGrid( parentGrid );

					GridControl gridControl = this.GridControl;
					if( gridControl != null )
					{
						if( this.IsSynchronizedRoot( null ) )
						{
							this.UpdateTemplatePaintableColumnCountAndBinding( gridControl.PaintManager, true, false, this, 1 );
						}
					}


					if( ( this.InBatchInitialization == true ) && ( parentGrid != null ) )
					{
						this.BeginParentGridInit();
					}
				}
			}

			base.OnContainingListChanged( oldContainingList );

			// Need to rebind to our currency manager after
			// our data source gets attached to another detail grid.
			if( containingList != null )
			{
				m_dataManager.ForceDataBinding( m_dataManager.DataSource, m_dataManager.DataMember, false, true );
			}
		}

		#endregion

		/// <summary>
		/// Rebuilds the working detail templates and each data row's detail grids. It throws if
		/// rows are being created or an update is already running; in batch mode it only marks the
		/// work pending. A synchronized root refreshes the templates and replays the update on
		/// every matching grid through the index path. Otherwise the current edit is committed,
		/// templates are recloned, bound from the first row, and each row's detail grids are
		/// recreated, with layout suspended throughout.
		/// </summary>
		internal void UpdateDetailGridsOfMySelfAndSyncronizedChild()
		{
			if( m_dataManager.InCreateDataRows == true )
				throw new System.InvalidOperationException( "An attempt was made to update a detail grid while data rows are being created." );

			if( m_inUpdateDetailGrids == true )
				throw new System.InvalidOperationException( "An attempt was made to update a detail grid while it was already updating." );

			// Deferred: EndInit sees m_detailGridCreated false and calls UpdateDetailGrids.
			if( this.InBatchInitialization == true )
			{
				m_detailGridCreated = false;
				return;
			}

			GridControl gridControl = this.GridControl;
			if( this.IsSynchronizedRoot( null ) )
			{
				// Cleared so UpdateSynchronizedRootDetailGrids does not return early and actually
				// rebuilds the working templates.
				m_detailGridCreated = false;

				// If we are synchronized, update the template
				UpdateSynchronizedRootDetailGrids( this );

				if( gridControl != null )
				{
					gridControl.PaintManager.SuspendLayout();
				}

				try
				{
					// Iterate thru all the data rows to force the update
					// of our detail grids.
					this.UpdateDetailGridsOnSynchronizedDetailGrids();
				}
				finally
				{
					if( gridControl != null )
					{
						gridControl.PaintManager.ResumeLayout();
					}
				}

				return;
			}

			MasterGrid rootGrid = ( gridControl == null ) ? null : gridControl.RootGrid;
			Row previousCurrentRow = null;

			// Finish the current edit, commit changes
			if( gridControl != null )
			{
				previousCurrentRow = rootGrid.CurrentRow;

				// Commits the current row only when it lies in a grid below this one, since this
				// grid's own rows are not recreated here.
				if( ( previousCurrentRow != null ) && ( previousCurrentRow.ParentGrid != this ) && this.IsParentOf( previousCurrentRow ) )
				{
					gridControl.CommitCurrentRowAndCell( previousCurrentRow );
				}
			}

			// Finish my own data row edit
			DataRow newDataRow = this.m_dataManager.NewDataRow;
			// A pending new row of this grid is committed before the detail grids that hang off
			// rows are replaced.
			if( ( newDataRow != null ) && newDataRow.IsBeingEdited )
				newDataRow.EndEdit();

			// Only need to interact with the RootGrid if the current row is in
			// the detail grid, which will also handle the case of
			// my detail grid being the master grid.
			if( rootGrid != null )
			{
				Row rootGridCurrentRow = rootGrid.CurrentRow;

				// A current row with no parent grid is no longer in the tree, so the root's
				// current row is cleared.
				if( ( rootGridCurrentRow != null ) && ( rootGridCurrentRow.ParentGrid == null ) )
				{
					rootGrid.SetCurrentRow( null, -1, true );
				}
			}

			DetailGridTemplateList detailGrids;

			bool detailGridIsSynchronized = this.IsSynchronizedDetail;
			// Source templates: a synchronized detail uses its root's working templates, while an
			// independent grid uses its own design-time templates.
			if( detailGridIsSynchronized )
			{
				detailGrids = this.SynchronizedRootGrid.m_detailGridTemplatesToUse;
			}
			else
			{
				// Reference temporary as a local for easier access.
				detailGrids = m_detailGridTemplates;
			}

			// Nothing existed before and nothing is defined now, so there is nothing to tear down
			// or build.
			if( ( m_detailGridTemplatesToUse.Count == 0 ) && ( detailGrids.Count == 0 ) )
			{
				m_detailGridCreated = true;
				return;
			}

			m_detailGridCreated = false;
			m_inUpdateDetailGrids = true;

			if( gridControl != null )
			{
				gridControl.PaintManager.SuspendLayout();
			}

			try
			{
				int count = detailGrids.Count;
				bool synchronizeDetailGrids = false;

				// The master copies SynchronizeDetailGrids into SynchronizeDetailGridsToUse, and
				// every other grid reads the cached value, so the whole tree uses the setting in
				// effect at the master's last update.
				if( rootGrid != null )
				{
					if( this == rootGrid )
					{
						synchronizeDetailGrids = rootGrid.SynchronizeDetailGrids;
						rootGrid.SynchronizeDetailGridsToUse = synchronizeDetailGrids;
					}
					else
					{
						synchronizeDetailGrids = rootGrid.SynchronizeDetailGridsToUse;
					}
				}

				// No templates: the working list and every row's detail grids are emptied without
				// raising events.
				if( count == 0 )
				{
					m_detailGridTemplatesToUse.Clear();

					DataRowList rows = m_dataManager.DataRows;
					int rowCount = rows.Count;
					for( int j = 0; j < rowCount; j++ )
					{
						DataRow dr = rows[ j ];

						ReadOnlyDetailGridList list = dr.GetDetailGridsCore();
						if( list != null )
						{
							( (StructuredDetailGridList)list ).ClearWithoutRaisingEvent( dr.GetPaintable(), rootGrid );
						}
					}
				}
				else
				{
					DataRowList rows = m_dataManager.DataRows;
					int rowCount = rows.Count;

					// Binds the root's working templates from the first row so that their fields
					// are known before any clone is made.
					if( detailGridIsSynchronized && ( rowCount != 0 ) )
					{
						this.UpdateSynchronizedRootGridTemplateBinding( rows[ 0 ] );
					}

					m_detailGridTemplatesToUse.Clear();

					if( synchronizeDetailGrids )
					{
						// On the master, the synchronized working templates are rebuilt
						// recursively; below it, each template is cloned with itself as root, so
						// the clone shares its lists.
						if( this == rootGrid )
						{
							UpdateSynchronizedRootDetailGrids( this );
						}
						else
						{
							for( int i = 0; i < count; i++ )
							{
								DetailGrid originDetailGrid = detailGrids[ i ];
								DetailGrid newDetailGridToUse = originDetailGrid.CreateInstance( originDetailGrid );

								newDetailGridToUse.DetachFromTemplate( originDetailGrid, true, null, false );

								m_detailGridTemplatesToUse.Add( newDetailGridToUse );
							}
						}
					}
					else
					{
						// Independent mode: each working template is a plain clone, and every
						// row's detail grid gets its own lists.
						for( int i = 0; i < count; i++ )
						{
							DetailGrid originDetailGrid = detailGrids[ i ];
							DetailGrid newDetailGridToUse = originDetailGrid.CreateInstance( null );

							newDetailGridToUse.DetachFromTemplate( originDetailGrid, true, null, false );

							m_detailGridTemplatesToUse.Add( newDetailGridToUse );
						}
					}

					if( rowCount != 0 )
					{
						if( !detailGridIsSynchronized )
						{
							// Binds templates that have only a DataMember to the first row's
							// sample value, so their columns can be discovered before cloning.
							this.UpdateDetailGridTemplateBinding( rows[ 0 ] );
						}

						for( int i = 0; i < rowCount; i++ )
						{
							DataRow dr = rows[ i ];

							ReadOnlyDetailGridList list = dr.GetDetailGridsCore();
							if( list != null )
							{
								( (StructuredDetailGridList)list ).ClearWithoutRaisingEvent( dr.GetPaintable(), rootGrid );
							}

							// Each row's old detail grids are cleared without events before the
							// new ones are cloned from the working templates.
							this.CreateDetailGrids( dr, synchronizeDetailGrids );
						}
					}
				}

				// Column positions changed during the rebuild are resequenced once at the end.
				if( m_columnDisplayPositionChanged == true )
				{
					m_columnDisplayPositionChanged = false;
					m_columns.ResequenceColumnDisplayPosition( null, true );
				}

				m_detailGridCreated = true;
			}
			finally
			{
				// Always lowers the reentrancy flag and resumes layout, even when a step threw.
				m_inUpdateDetailGrids = false;

				if( gridControl != null )
				{
					gridControl.PaintManager.ResumeLayout();
				}
			}
		}

		/// <summary>
		/// Rebuilds this grid's grouped body. It throws if rows are being created or a regroup is
		/// already running, and only marks the work pending in batch mode. A synchronized root
		/// refreshes the working group templates and replays the regroup on every matching grid.
		/// Otherwise it commits edits, clears the body, reclones group templates, rebuilds group
		/// levels, reinserts every row, and after the update flag drops sorts groups and rows and
		/// fixes the current column.
		/// </summary>
		internal void UpdateGroupingOfMySelfAndSyncronizedChild( bool unbindSubGrid )
		{
			if( m_dataManager.InCreateDataRows == true )
				throw new System.InvalidOperationException( "An attempt was made to update a group while data rows are being created." );

			if( m_inUpdateGrouping == true )
				throw new System.InvalidOperationException( "An attempt was made to update a group while it was already updating." );

			if( this.InBatchInitialization == true )
			{
				// Deferred: EndInit sees m_groupCreated false and calls UpdateGrouping.
				m_groupCreated = false;
				return;
			}

			GridControl gridControl = this.GridControl;
			if( this.IsSynchronizedRoot( null ) )
			{
				// Cleared so UpdateSynchronizedRootGrouping does not return early and actually
				// rebuilds the working templates.
				m_groupCreated = false;

				// If we are synchronized, update the template
				this.UpdateSynchronizedRootGrouping();

				if( gridControl != null )
				{
					gridControl.PaintManager.SuspendLayout();
				}

				try
				{
					// Iterate thru all the data rows to force the update
					// of our groups.
					this.UpdateGroupingOnSynchronizedDetailGrids( unbindSubGrid );
				}
				finally
				{
					if( gridControl != null )
					{
						gridControl.PaintManager.ResumeLayout();
					}
				}

				return;
			}

			Row previousCurrentRow = null;

			// Finish the current edit, commit changes
			if( gridControl != null )
			{
				previousCurrentRow = gridControl.RootGrid.CurrentRow;

				// Any current row inside this grid or a grid below it is committed before its
				// group is torn down.
				if( ( previousCurrentRow != null ) && this.IsParentOf( previousCurrentRow ) )
				{
					gridControl.CommitCurrentRowAndCell( previousCurrentRow );
				}
			}

			// Finish my own data row edit
			DataRow newDataRow = m_dataManager.NewDataRow;
			if( ( newDataRow != null ) && newDataRow.IsBeingEdited )
				newDataRow.EndEdit();

			if( gridControl != null )
			{
				MasterGrid rootGrid = gridControl.RootGrid;
				Row rootGridCurrentRow = rootGrid.CurrentRow;

				if( ( rootGridCurrentRow != null ) && ( rootGridCurrentRow.ParentGrid == null ) )
				{
					rootGrid.SetCurrentRow( null, -1, true );
				}
			}

			m_groupCreated = false;
			m_inUpdateGrouping = true;

			// Groups registered for sort notifications are about to be destroyed, so the list is
			// emptied.
			if( m_groupsToNotifyOfSortChange != null )
			{
				m_groupsToNotifyOfSortChange.Clear();
			}

			if( gridControl != null )
			{
				gridControl.PaintManager.SuspendLayout();
			}

			try
			{
				try
				{
					// Clear previous groups
					this.ClearGridBody( unbindSubGrid );

					int groupLevelCount = m_groupTemplates.Count;

					// The working group templates are recloned from the design-time templates on
					// each regroup, so template edits take effect here.
					m_groupTemplatesToUse.Clear();

					for( int i = 0; i < groupLevelCount; i++ )
					{
						Group group = m_groupTemplates[ i ].CreateInstance();

						m_groupTemplatesToUse.Add( group );

						group.DetachFromTemplate( m_groupTemplates[ i ], true, null, false );
					}

					// A synchronized detail shares its root's group levels, which the root builds
					// in UpdateSynchronizedRootGrouping.
					if( this.IsSynchronizedDetail == false )
					{
						// Create group level objects (to cache SortDirection).
						GroupLevel[] groupLevels = new GroupLevel[ groupLevelCount ];

						// Gather group sorting info
						for( int i = 0; i < groupLevelCount; i++ )
						{
							Group group = m_groupTemplatesToUse[ i ];

							// The level's direction comes from the column named by GroupBy; a
							// missing column gives SortDirection.None.
							Column column = m_columns[ group.GroupBy ];
							SortDirection sortDirection = ( column == null ) ? SortDirection.None : column.SortDirection;

							groupLevels[ i ] = new GroupLevel( this, group, i, sortDirection );
						}

						// Assign array of GroupLevel objects that represent each groupby column.
						m_groupLevels.InitFromArray( groupLevels );
					}

					// Reset zoom.
					if( gridControl != null )
					{
						// Horizontal scrolling is reset because the rebuilt body can have a
						// different width.
						gridControl.ScrollManager.HorizontalScrollValue = 0;
					}

					{
						// Rows are inserted while m_inUpdateGrouping is set, so CreateGroups
						// appends groups unsorted; ResortGroups orders them afterwards.
						foreach( DataRow row in m_dataManager.DataRows )
						{
							InsertDataRowInGroup( row );
						}

						// Groups are marked built and notified bottom-up, then this grid itself.
						InvokeGroupOnDataRowsChanged( this.Groups );

						this.Built = true;
						InvokeOnDataRowsChanged( EventArgs.Empty );
					}

					if( m_columnDisplayPositionChanged == true )
					{
						m_columnDisplayPositionChanged = false;
						m_columns.ResequenceColumnDisplayPosition( null, true );
					}

					if( gridControl != null )
					{
						// The vertical scroll range is set from the root's paintable row count,
						// which now includes the rebuilt rows.
						gridControl.ScrollManager.SetVerticalScrollMaximum( gridControl.RootGrid.PaintableRowCount );
					}

					m_groupCreated = true;
				}
				catch
				{
					// Clean up grid body, but don't want to destroy the tree structure
					this.ClearGridBody( false );
					throw;
				}
			}
			finally
			{
				m_inUpdateGrouping = false;

				if( gridControl != null )
				{
					gridControl.PaintManager.ResumeLayout();
				}
			}

			// Runs after m_inUpdateGrouping is cleared, so ResortGroups also updates layout.
			// Without sort columns the row order is left as inserted, and only the current and
			// first visible rows are moved.
			this.ResortGroups( -1, false );

			if( m_sortedColumns.Count != 0 )
			{
				this.ResortDataRows();
			}
			else
			{
				m_sortDataRowDone = true;
				m_currentSort = null;

				this.MoveCurrentRowAndFirstVisibleRowIfInDataRowsOrGroups( true );
			}

			// If grouping left the control with no current column, the first paintable column is
			// used and the current cell follows it.
			if( gridControl != null && gridControl.CurrentColumn == null )
			{
				gridControl.ResetCurrentColumnToFirstPaintableColumn();
				gridControl.RootGrid.SetCurrentCellToCurrentColumn();
			}

			this.OnGroupingUpdated( EventArgs.Empty );
		}

		/// <summary>
		/// Scans the containing list forward from the next index and returns the first grid that is
		/// paintable assuming its parent is; null when there is none or the grid is in no list.
		/// </summary>
		internal DetailGrid GetNextPaintableSibling()
		{
			//need to compare all sibbling since mix of references -- not only assume ContainingList
			Xceed.Grid.Collections.IStructuredList containingList = this.ContainingList;
			if( containingList == null )
				return null;

			for( int i = this.Index + 1; i < containingList.Count; i++ )
			{
				DetailGrid grid = containingList[ i ] as DetailGrid;
				if( grid.GetPaintableAssumingParentIsPaintable() )
					return grid;
			}

			return null;
		}

		/// <summary>
		/// Scans backward from the previous index with the same test as GetNextPaintableSibling.
		/// </summary>
		internal DetailGrid GetPreviousPaintableSibling()
		{
			//need to compare all sibbling since mix of references -- not only assume ContainingList
			Xceed.Grid.Collections.IStructuredList containingList = this.ContainingList;
			if( containingList == null )
				return null;

			for( int i = this.Index - 1; i >= 0; i-- )
			{
				DetailGrid grid = containingList[ i ] as DetailGrid;
				if( grid.GetPaintableAssumingParentIsPaintable() )
					return grid;
			}

			return null;
		}

		/// <summary>
		/// Before the containing list is reset, this grid's paintable columns are removed from the
		/// paint manager and its data managers unbound, using the template or per-row rule that
		/// matches its list type.
		/// </summary>
		[System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal override void ResetContainingListWithoutRaisingEvent( bool unbindSubGrid )
		{
			MasterGrid rootGrid = this.GetRootGrid();

			if( rootGrid != null )
			{
				GridControl gridControl = rootGrid.GridControl;

				if( this.ContainingList.ListType == Xceed.Grid.Collections.StructuredListType.Template )
				{
					this.UpdateTemplatePaintableColumnCountAndBinding( gridControl.PaintManager, this.IsSynchronizedRoot( null ), true, this, -1 );
				}
				else
				{
					this.UpdatePaintableColumnCountAndBinding( gridControl.PaintManager, !this.IsSynchronizedDetail, true, this, -1 );
				}
			}

			// It doesn't really matter where this is done as long as it's after the UpdatePaintableColumnCountAndBinding() call.
			base.ResetContainingListWithoutRaisingEvent( unbindSubGrid );
		}

		/// <summary>
		/// Internal entry point for raising the protected InitializingDetailGrid event.
		/// </summary>
		internal void InvokeOnInitializingDetailGrid( InitializingDetailGridEventArgs e )
		{
			this.OnInitializingDetailGrid( e );
		}

		/// <summary>
		/// Internal entry point for raising the protected AddingDataRow event.
		/// </summary>
		internal void InvokeAddingDataRow( AddingDataRowEventArgs e )
		{
			this.OnAddingDataRow( e );
		}

		/// <summary>
		/// Sorts the rows of every group by the sorted columns. It marks the sort pending and stops
		/// there in batch mode. A synchronized root replays the sort on every matching grid.
		/// Otherwise the current row is committed when it belongs to this grid, and the rows are
		/// either reversed or fully sorted; layout, current row and the Sorted event follow.
		/// </summary>
		internal void ResortDataRows()
		{
			m_sortDataRowDone = false;
			if( this.InBatchInitialization == true )
				return;

			if( this.IsSynchronizedRoot( null ) )
			{
				this.ResortDataRowOnSynchronizedDetailGrids();
				m_sortDataRowDone = true;
				return;
			}

			Row currentRow = null;

			GridControl gridControl = this.GridControl;
			if( gridControl != null )
			{
				currentRow = gridControl.CurrentRow;
				if( currentRow != null && currentRow.ParentGrid == this )
				{
					gridControl.CommitCurrentRowAndCell( currentRow );
				}
			}

			if( m_dataManager.DataRows.Count != 0 )
			{
				int sortedColumnCount = m_sortedColumns.Count;
				SortedColumnInfo[] newSort = new SortedColumnInfo[ sortedColumnCount ];
				// A quick reverse is possible only if the previous sort has the same number of
				// columns and every entry is the reverse of the new one. Example: previously
				// column 2 ascending, now column 2 descending, so each group's rows are reversed
				// instead of sorted again.
				bool quickReverse = ( m_currentSort != null ) && ( m_currentSort.Length == sortedColumnCount );

				for( int i = 0; i < sortedColumnCount; i++ )
				{
					Column column = m_sortedColumns[ i ];

					SortedColumnInfo sortInfo = new SortedColumnInfo( column.Index, column.SortDirection );

					newSort[ i ] = sortInfo;
					quickReverse = quickReverse && m_currentSort[ i ].IsReverseOf( newSort[ i ] );
				}

				if( quickReverse )
				{
					ReverseDataRows( this );
				}
				else
				{
					// Per-column data stores are built for the comparison and cleared afterwards,
					// so they do not keep row data alive.
					InitDataStore( newSort );
					SortDataRows( this, newSort );

					for( int i = 0; i < newSort.Length; i++ )
						newSort[ i ].DataStore = null;
				}

				// Remembered so that the next call can detect a pure direction flip.
				m_currentSort = newSort;
			}
			else
			{
				// With no rows there is nothing to reverse later, so the remembered sort is
				// dropped.
				m_currentSort = null;
			}

			m_sortDataRowDone = true;

			this.UpdateRectangles();

			this.MoveCurrentRowAndFirstVisibleRowIfInDataRowsOrGroups( true );

			this.OnSorted( EventArgs.Empty );
		}

		/// <summary>
		/// Sorts the groups of every level that is not yet marked sorted; a non-negative
		/// groupLevelIndex first marks that level unsorted. In batch mode it only records the work.
		/// A synchronized root replays the sort per unsorted level on the matching grids; otherwise
		/// the current row is committed and each unsorted level is sorted in place.
		/// </summary>
		internal void ResortGroups( int groupLevelIndex, bool resetFirstVisibleRowAndCurrentRow )
		{
			m_sortGroupDone = false;
			if( groupLevelIndex != -1 )
			{
				m_groupLevels[ groupLevelIndex ].SetIsSorted( this, false );
			}

			if( this.InBatchInitialization == true )
				return;

			if( this.IsSynchronizedRoot( null ) )
			{
				for( int i = 0; i < m_groupLevels.Count; i++ )
				{
					GroupLevel groupLevel = m_groupLevels[ i ];
					if( !groupLevel.GetIsSorted( this ) )
					{
						ResortGroupsOnSynchronizedDetailGrids( i, resetFirstVisibleRowAndCurrentRow );
						groupLevel.SetIsSorted( this, true );
					}
				}
				m_sortGroupDone = true;
				return;
			}

			GridControl gridControl = this.GridControl;
			if( gridControl != null )
			{
				// Commits whatever row is current in the root, even in another grid, since groups
				// throughout this subtree are about to move.
				gridControl.CommitCurrentRowAndCell( gridControl.RootGrid.CurrentRow );
			}

			for( int level = 0; level < m_groupLevels.Count; level++ )
			{
				GroupLevel groupLevel = m_groupLevels[ level ];
				if( !groupLevel.GetIsSorted( this ) )
				{
					// SortGroup with level - 1 sorts the Groups lists of every GroupBase whose
					// Level is level - 1, which are the lists that hold the groups of this level.
					SortGroup( this, level - 1, groupLevel.SortDirection );
					groupLevel.SetIsSorted( this, true );
				}
			}
			m_sortGroupDone = true;

			if( m_groupsToNotifyOfSortChange != null )
			{
				// Registered groups reset their running statistic functions, since those depend on
				// group order.
				foreach( Group group in m_groupsToNotifyOfSortChange )
				{
					group.ResetRunningStatFunctions();
				}
			}

			// During a regroup the caller fixes layout afterwards, so it is not done here.
			if( !m_inUpdateGrouping )
			{
				this.UpdateRectangles();

				if( resetFirstVisibleRowAndCurrentRow )
				{
					this.MoveCurrentRowAndFirstVisibleRowIfInDataRowsOrGroups( true );
				}
			}
		}

		/// <summary>
		/// In batch mode positions are resequenced without visible-index changes and flagged, so
		/// EndInit or the next update resequences again with them enabled; otherwise they are
		/// resequenced at once and layout follows.
		/// </summary>
		internal void ColumnDisplayPositionChanged( Column column, bool enableVisibleIndexModification )
		{
			if( this.InBatchInitialization == true )
			{
				m_columnDisplayPositionChanged = true;
				m_columns.ResequenceColumnDisplayPosition( column, false );
				return;
			}

			m_columns.ResequenceColumnDisplayPosition( column, enableVisibleIndexModification );

			this.UpdateRectangles();
		}

		/// <summary>
		/// Adds cells for a new column everywhere that holds cells: registered GroupByRow
		/// templates, each live row template, the data manager's rows, both group template lists
		/// and this grid. A synchronized root then repeats the addition on each matching grid,
		/// unless a template is being temporarily bound. Layout is suspended for the whole pass.
		/// </summary>
		internal void AddColumnToRows( Column column )
		{
			GridControl gridControl = this.GridControl; // This method is also called from the ColumnList.InternalAdd() when used by the detail grid deserializtion.

			if( gridControl != null )
			{
				gridControl.PaintManager.SuspendLayout();
			}

			try
			{
				if( m_groupByRowsToNotifyOfColumnChange != null )
				{
					int n = m_groupByRowsToNotifyOfColumnChange.Count;
					for( int i = 0; i < n; i++ )
					{
						( (GroupByRow)m_groupByRowsToNotifyOfColumnChange[ i ] ).GroupTemplate.AddColumn( column );
					}
				}

				int rowCount = m_dataRowTemplates.Count;
				for( int i = 0; i < rowCount; i++ )
				{
					DataRow dataRow = m_dataRowTemplates[ i ] as DataRow;

					if( dataRow != null )
					{
						dataRow.AddCell( column );
					}
				}

				m_dataManager.AddColumn( column );

				foreach( Group group in m_groupTemplates )
				{
					group.AddColumn( column );
				}

				foreach( Group group in m_groupTemplatesToUse )
				{
					group.AddColumn( column );
				}

				this.AddColumn( column );

				if( this.IsSynchronizedRoot( null ) && ( this.DuringTemplateInitialization == false ) )
				{
					this.AddColumnToRowsOfSynchronizedDetailGrids( column );
				}
			}
			finally
			{
				if( gridControl != null )
				{
					gridControl.PaintManager.ResumeLayout();
				}
			}
		}

		/// <summary>
		/// Rebinds the cells of every live row template, both group template lists and this grid to
		/// the given columns; the array must be in the column-list order the cells were made for.
		/// </summary>
		internal void AssignNewColumnOnCellsOfRows( Column[] columns )
		{
			int rowCount = m_dataRowTemplates.Count;
			for( int i = 0; i < rowCount; i++ )
			{
				DataRow dataRow = m_dataRowTemplates[ i ] as DataRow;

				if( dataRow != null )
				{
					dataRow.AssignNewColumnOnCells( columns );
				}
			}

			foreach( Group group in m_groupTemplates )
			{
				group.AssignNewColumnOnCells( columns );
			}

			foreach( Group group in m_groupTemplatesToUse )
			{
				group.AssignNewColumnOnCells( columns );
			}

			this.AssignNewColumnOnCells( columns );
		}

		/// <summary>
		/// Mirror of AddColumnToRows for a removed column, in the same order and with the same
		/// propagation rule for synchronized roots.
		/// </summary>
		internal void RemoveColumnFromRows( Column column )
		{
			GridControl gridControl = this.GridControl;

			if( gridControl != null )
			{
				gridControl.PaintManager.SuspendLayout();
			}

			try
			{
				if( m_groupByRowsToNotifyOfColumnChange != null )
				{
					int n = m_groupByRowsToNotifyOfColumnChange.Count;
					for( int i = 0; i < n; i++ )
					{
						( (GroupByRow)m_groupByRowsToNotifyOfColumnChange[ i ] ).GroupTemplate.RemoveColumn( column );
					}
				}

				int rowCount = m_dataRowTemplates.Count;
				for( int i = 0; i < rowCount; i++ )
				{
					DataRow dataRow = m_dataRowTemplates[ i ] as DataRow;

					if( dataRow != null )
					{
						dataRow.RemoveCell( column );
					}
				}

				m_dataManager.RemoveColumn( column );

				foreach( Group group in m_groupTemplates )
				{
					group.RemoveColumn( column );
				}

				foreach( Group group in m_groupTemplatesToUse )
				{
					group.RemoveColumn( column );
				}

				this.RemoveColumn( column );

				if( this.IsSynchronizedRoot( null ) && ( this.DuringTemplateInitialization == false ) )
				{
					this.RemoveColumnFromRowsOfSynchronizedDetailGrids( column );
				}
			}
			finally
			{
				if( gridControl != null )
				{
					gridControl.PaintManager.ResumeLayout();
				}
			}
		}

		/// <summary>
		/// Walks up from the row's grid through ParentGrid, so it is true for rows of this grid
		/// itself as well as of any grid below it.
		/// </summary>
		internal bool IsParentOf( Row row )
		{
			DetailGrid parentGrid = Row.GetParentGridFromContainingList( row.ContainingList );

			while( parentGrid != null )
			{
				if( parentGrid == this )
					return true;

				parentGrid = parentGrid.ParentGrid;
			}

			return false;
		}

		/// <summary>
		/// Wraps the column in event args and raises ColumnAdded.
		/// </summary>
		internal void InvokeColumnAdded( Column column )
		{
			ColumnAddedEventArgs e = new ColumnAddedEventArgs( column );
			this.OnColumnAdded( e );
		}

		/// <summary>
		/// The index is the column's former position, passed through to handlers.
		/// </summary>
		internal void InvokeColumnRemoved( Column column, int index )
		{
			ColumnRemovedEventArgs e = new ColumnRemovedEventArgs( column, index );
			this.OnColumnRemoved( e );
		}


		/// <summary>
		/// Drops the grouped body: build and sort flags are reset, the remembered sort is
		/// forgotten, and the sorted rows and groups are cleared without events; this is the part
		/// of ClearGridBody that needs no current-row handling.
		/// </summary>
		internal void ClearGridBodyWithoutRaisingEvent( bool unbindSubGrid )
		{
			m_groupCreated = false;
			m_sortGroupDone = false;
			m_sortDataRowDone = false;

			m_currentSort = null;

			this.Built = false;
			this.SortedDataRows.ClearWithoutRaisingEvent( unbindSubGrid );
			( (StructuredGroupList)this.Groups ).ClearWithoutRaisingEvent( unbindSubGrid );
		}
		#endregion

		#endregion

		#region private members

		#region Methods

		/// <summary>
		/// Recurses through both the design-time and the working template lists of detailGrid, then
		/// applies this grid's own change: its scrolling column count is offset in the paint
		/// manager (offset -1 removes, 1 adds) and its data manager is unbound when requested.
		/// </summary>
		private void UpdateTemplatePaintableColumnCountAndBinding( PaintManager paintManager, bool updatePaintableColumnCount, bool unbindFromDataSource, DetailGrid detailGrid, int offset )
		{
			Xceed.Grid.Collections.DetailGridList templates = detailGrid.DetailGridTemplates;
			int count = templates.Count;

			for( int i = 0; i < count; i++ )
			{
				this.UpdateTemplatePaintableColumnCountAndBinding( paintManager, updatePaintableColumnCount, unbindFromDataSource, templates[ i ], offset );
			}

			templates = detailGrid.m_detailGridTemplatesToUse;
			count = templates.Count;
			for( int i = 0; i < count; i++ )
			{
				this.UpdateTemplatePaintableColumnCountAndBinding( paintManager, updatePaintableColumnCount, unbindFromDataSource, templates[ i ], offset );
			}

			if( updatePaintableColumnCount )
				paintManager.OffsetPaintableColumnCount( detailGrid.m_columns.PaintableScrollingColumnCount, offset );

			if( unbindFromDataSource )
				detailGrid.m_dataManager.UnbindFromDataSourceWithoutRaisingEvent();
		}

		/// <summary>
		/// Recurses through the detail grids of each data row, when the grid has working templates,
		/// then offsets detailGrid's own scrolling column count and optionally unbinds it.
		/// </summary>
		private void UpdatePaintableColumnCountAndBinding( PaintManager paintManager, bool updatePaintableColumnCount, bool unbindFromDataSource, DetailGrid detailGrid, int offset )
		{
			int rowCount;

			if( detailGrid.HaveDetailGrids )
			{
				DataRowList rows = detailGrid.GetDataRowsCore();

				rowCount = rows.Count;
				for( int i = 0; i < rowCount; i++ )
				{
					ReadOnlyDetailGridList childDetailGrids = rows[ i ].GetDetailGridsCore();

					int childDetailGridCount = ( childDetailGrids == null ) ? 0 : childDetailGrids.Count;
					for( int j = 0; j < childDetailGridCount; j++ )
					{
						this.UpdatePaintableColumnCountAndBinding( paintManager, updatePaintableColumnCount, unbindFromDataSource, childDetailGrids[ j ], offset );
					}
				}
			}

			if( updatePaintableColumnCount )
				paintManager.OffsetPaintableColumnCount( detailGrid.m_columns.PaintableScrollingColumnCount, offset );

			if( unbindFromDataSource )
				detailGrid.m_dataManager.UnbindFromDataSourceWithoutRaisingEvent();
		}

		/// <summary>
		/// After rows moved, keeps the first visible row and the current row out of destroyed parts
		/// of this grid. For each of them that sits in data or groups of this grid or a descendant,
		/// it is moved to the owning grid's parent data row, or, for the current row, to the first
		/// currentable data row when requested; if no paintable anchor exists, the control resets
		/// both. For the master grid itself, both are always reset.
		/// </summary>
		private void MoveCurrentRowAndFirstVisibleRowIfInDataRowsOrGroups( bool setCurrentRowToFirstDataRow )
		{
			MasterGrid rootGrid = GetRootGrid();

			if( rootGrid != null )
			{
				PaintManager paintManager = rootGrid.GridControl.PaintManager;
				bool resetFirstVisibleBodyRowAndCurrentRow = ( this == rootGrid );
				Row firstVisibleBodyRow = paintManager.FirstVisibleBodyRow;

				if( !resetFirstVisibleBodyRowAndCurrentRow && ( firstVisibleBodyRow != null ) )
				{
					DetailGrid detailGrid = firstVisibleBodyRow.ParentGrid;
					while( detailGrid != null )
					{
						if( detailGrid == this )
						{
							// A row of this grid that is not a data row, such as a header or
							// footer, survives regrouping and stays where it is.
							if( ( firstVisibleBodyRow.ParentGroup == this )
							&& ( firstVisibleBodyRow.ContainingList.ListType != Xceed.Grid.Collections.StructuredListType.Data ) )
							{
								break; // already inside the group, do not need to move.
							}
							else
							{
								// The visible row's own grid's parent data row is used as the
								// anchor, taken at its current paint index from the top.
								DataRow firstParentVisibleDataRow = firstVisibleBodyRow.ParentGrid.ParentDataRow;
								if( ( firstParentVisibleDataRow != null ) && firstParentVisibleDataRow.GetPaintable() )
								{
									paintManager.SetFirstVisibleBodyRow( firstParentVisibleDataRow, paintManager.GetRowPaintIndexFromTop( firstParentVisibleDataRow ) );
								}
								else
								{
									resetFirstVisibleBodyRowAndCurrentRow = true;
								}
								break;
							}
						}
						detailGrid = detailGrid.ParentGrid;
					}
				}

				Row currentRow = rootGrid.CurrentRow;
				if( !resetFirstVisibleBodyRowAndCurrentRow && ( currentRow != null ) )
				{
					DetailGrid detailGrid = currentRow.ParentGrid;
					while( detailGrid != null )
					{
						if( detailGrid == this )
						{
							if( ( currentRow.ParentGroup == this )
							&& ( currentRow.ContainingList.ListType != Xceed.Grid.Collections.StructuredListType.Data ) )
							{
								break; // already inside the group, do not need to move.
							}
							else
							{
								DataRow currentParentVisibleDataRow = currentRow.ParentGrid.ParentDataRow;

								if( ( currentParentVisibleDataRow != null ) && ( currentParentVisibleDataRow.GetPaintable() ) )
								{
									Row row = null;
									int rowPaintIndex = 0;

									// When asked, the current row moves to the first currentable
									// data row, or else to the first currentable row of this grid;
									// failing both, to the parent data row.
									if( setCurrentRowToFirstDataRow )
									{
										this.CalculateFirstCurrentableDataRow( ref row, ref rowPaintIndex );

										if( row == null )
										{
											rowPaintIndex = 0;
											row = GetFirstRow( RowState.Currentable, ref rowPaintIndex );
										}
									}

									if( row == null )
										row = currentParentVisibleDataRow;

									rootGrid.SetCurrentRow( row, paintManager.GetRowPaintIndex( row, false ), true );
									rootGrid.RefreshSelectionAfterMove( Keys.None, Keys.None, row );
								}
								else
								{
									resetFirstVisibleBodyRowAndCurrentRow = true;
								}
								break;
							}
						}
						detailGrid = detailGrid.ParentGrid;
					}
				}

				if( resetFirstVisibleBodyRowAndCurrentRow )
				{
					rootGrid.GridControl.ResetFirstVisibleBodyRowAndCurrentRow();
				}
			}
		}

		/// <summary>
		/// Recursively rebuilds the working detail templates of a synchronized root and of each of
		/// its new templates. Each clone is independent (null root) with events copied. It stops at
		/// a grid whose m_detailGridCreated is already set, so callers clear that flag to force a
		/// rebuild.
		/// </summary>
		private static void UpdateSynchronizedRootDetailGrids( DetailGrid detailGrid )
		{
			// If the detail grids were already created, abort
			if( detailGrid.m_detailGridCreated )
				return;

			detailGrid.m_detailGridTemplatesToUse.Clear();

			int count = detailGrid.m_detailGridTemplates.Count;
			for( int i = 0; i < count; i++ )
			{
				DetailGrid templateDetailGrid = detailGrid.m_detailGridTemplates[ i ];
				DetailGrid newDetailGridToUse = templateDetailGrid.CreateInstance( null );

				newDetailGridToUse.DetachFromTemplate( templateDetailGrid, true, null, false );

				detailGrid.m_detailGridTemplatesToUse.Add( newDetailGridToUse );

				UpdateSynchronizedRootDetailGrids( newDetailGridToUse );
			}

			detailGrid.m_detailGridCreated = true;
		}

		/// <summary>
		/// Builds the working group templates and group levels of a synchronized root without
		/// touching any rows; the matching grids then group against these shared lists. It does
		/// nothing when m_groupCreated is already set.
		/// </summary>
		private void UpdateSynchronizedRootGrouping()
		{
			// If we already create groups, abort
			if( m_groupCreated )
				return;

			int groupLevelCount = m_groupTemplates.Count;

			// Create group level objects (to cache SortDirection).
			GroupLevel[] groupLevels = new GroupLevel[ groupLevelCount ];

			m_groupTemplatesToUse.Clear();

			for( int i = 0; i < groupLevelCount; i++ )
			{
				Group group = m_groupTemplates[ i ].CreateInstance();

				group.DetachFromTemplate( m_groupTemplates[ i ], true, null, false );

				m_groupTemplatesToUse.Add( group );

				// Same rule as the full regroup: the direction comes from the GroupBy column, or
				// None when no such column exists.
				Column column = m_columns[ group.GroupBy ];
				SortDirection sortDirection = ( column == null ) ? SortDirection.None : column.SortDirection;

				// Create group info entry.
				groupLevels[ i ] = new GroupLevel( this, group, i, sortDirection );
			}

			m_groupLevels.InitFromArray( groupLevels );
			m_groupCreated = true;
		}

		/// <summary>
		/// For each working template of the root that has no data source, is unbound and has a
		/// non-empty DataMember, it temporarily binds the template to the sample row's cell value
		/// for that member, so the template learns the child fields, and then restores the null
		/// source and member silently. A null sample row throws.
		/// </summary>
		private void UpdateSynchronizedRootGridTemplateBinding( DataRow dataRowSample )
		{
			if( dataRowSample == null )
			throw new ArgumentNullException( "dataRowSample" );

			DetailGridTemplateList detailGridTemplates = this.SynchronizedRootGrid.m_detailGridTemplatesToUse;
			int count = detailGridTemplates.Count;

			for( int i = 0; i < count; i++ )
			{
				DetailGrid template = detailGridTemplates[ i ];
				object templateDataSource = template.DataSource;

				if( ( templateDataSource == null ) && ( template.m_dataManager.Bound == false ) )
				{
					string dataMember = template.DataMember;

					if( dataMember != string.Empty )
					{
						// We need to assign the underlying implicit databinding on the
						// template to be able to access the GetItemProperties that returns
						// all the child collection that the root collection can support.
						template.DuringTemplateInitialization = true;
						try
						{
							// The cell is looked up by the DataMember name, so the sample row must
							// have a cell with that name.
							template.SetDataBinding( dataRowSample.Cells[ dataMember ].Value, null );
						}
						finally
						{
							template.DuringTemplateInitialization = false;
						}
						// We use SetDataBindingWithoutRaisingEvent() instead of SetDataBinding()
						// because if we don't a Collection Reset would be called on the DataRowList
						// by the DataManager.DataManager_DataSourceChanged() event handler, which
						// in turn would clear this template's DetailGridTemplate, which will
						// then lead to a null-ref exception when this template
						// gets cloned in order to create the real Detail Grids for each datarow
						// of this template.
						template.DataManager.SetDataBindingWithoutRaisingEvent( templateDataSource, dataMember );
					}
				}
			}
		}

		/// <summary>
		/// The same temporary binding as UpdateSynchronizedRootGridTemplateBinding, applied to this
		/// grid's own working templates.
		/// </summary>
		private void UpdateDetailGridTemplateBinding( DataRow dataRowSample )
		{
			if( dataRowSample == null )
			throw new ArgumentNullException( "dataRowSample" );

			int count = m_detailGridTemplatesToUse.Count;

			for( int i = 0; i < count; i++ )
			{
				DetailGrid template = m_detailGridTemplatesToUse[ i ];
				object templateDataSource = template.DataSource;

				if( ( templateDataSource == null ) && ( template.m_dataManager.Bound == false ) )
				{
					string dataMember = template.DataMember;

					if( dataMember != string.Empty )
					{
						template.DuringTemplateInitialization = true;
						try
						{
							template.SetDataBinding( dataRowSample.Cells[ dataMember ].Value, null );
						}
						finally
						{
							template.DuringTemplateInitialization = false;
						}
						// We use SetDataBindingWithoutRaisingEvent() instead of SetDataBinding()
						// for the same reason we've used it in UpdateSynchronizedRootGridTemplateBinding()
						// above, even if in this context it's practically a no-op since
						// DetachFromTemplate() copies to the template's clone the data binding info
						// of the template and re-sets it to null so the clone can re-build its
						// databinding based on DataMember set by DataRow.CreateDetailGrids().
						template.DataManager.SetDataBindingWithoutRaisingEvent( templateDataSource, dataMember );
					}
				}
			}
		}

		/// <summary>
		/// Checks each design-time group template that names a GroupBy: the column must exist and
		/// allow grouping, or InvalidOperationException is thrown naming the field. Templates with
		/// an empty GroupBy are skipped.
		/// </summary>
		private void ValidateGroupTemplates()
		{
			foreach( Group template in m_groupTemplates )
			{
				if( template.GroupBy == string.Empty )
					continue;

				Column column = m_columns[ template.GroupBy ];

				if( column == null )
				{
					throw new InvalidOperationException( "An attempt was made to group on a non-existing column. Fieldname : " + template.GroupBy + "." );
				}

				if( !column.CanBeGrouped )
				{
					throw new InvalidOperationException( "An attempt was made to group on a column whose CanBeGrouped property is set to false. Fieldname : " + column.FieldName + "." );
				}
			}
		}

		/// <summary>
		/// Builds the path of child indexes from the master down to this grid: each grid's Index is
		/// inserted at the front while climbing. Example: this grid is working template 1 under
		/// working template 0 of the master, so the path is [0, 1], and the recursion visits detail
		/// grid 0 of every master row, then detail grid 1 of each of its rows.
		/// </summary>
		private void AddColumnToRowsOfSynchronizedDetailGrids( Column column )
		{
			System.Collections.ArrayList indexesToCurrentDetailGrid = new System.Collections.ArrayList( 4 );
			DetailGrid detailGrid = this;

			while( ( detailGrid != null ) && !( detailGrid is MasterGrid ) )
			{
				indexesToCurrentDetailGrid.Insert( 0, detailGrid.Index );
				detailGrid = detailGrid.ParentGrid;
			}

			// skip if master grid since we will do it in AddColumn just after
			if( indexesToCurrentDetailGrid.Count != 0 )
			{
				this.AddColumnToRowsOfSynchronizedDetailGrids( column, detailGrid, indexesToCurrentDetailGrid, 0 );
			}
		}

		/// <summary>
		/// Descends one path level per call: at each level it visits every data row of the current
		/// grid and follows that row's detail grid at the path index; when the level equals the
		/// path length, the current grid receives AddColumnToRows.
		/// </summary>
		private void AddColumnToRowsOfSynchronizedDetailGrids( Column column, DetailGrid currentDetailGrid, System.Collections.ArrayList detailGridIndex, int currentLevel )
		{
			if( currentLevel == detailGridIndex.Count )
			{
				currentDetailGrid.AddColumnToRows( column );
			}
			else
			{
				DataRowList rows = currentDetailGrid.GetDataRowsCore();
				int count = rows.Count;

				currentLevel = currentLevel + 1;

				for( int i = 0; i < count; i++ )
				{
					ReadOnlyDetailGridList childDetailGrids = rows[ i ].GetDetailGridsCore();
					// currentLevel has already been advanced, so currentLevel - 1 is the path
					// entry for this step.
					DetailGrid childDetailGrid = ( childDetailGrids == null ) ? null : childDetailGrids[ (int)detailGridIndex[ currentLevel - 1 ] ];

					AddColumnToRowsOfSynchronizedDetailGrids( column, childDetailGrid, detailGridIndex, currentLevel );
				}
			}
		}

		/// <summary>
		/// Same index-path walk as the column-add version, used to remove a column from every
		/// matching grid.
		/// </summary>
		private void RemoveColumnFromRowsOfSynchronizedDetailGrids( Column column )
		{
			System.Collections.ArrayList indexesToCurrentDetailGrid = new System.Collections.ArrayList( 4 );
			DetailGrid detailGrid = this;

			while( ( detailGrid != null ) && !( detailGrid is MasterGrid ) )
			{
				indexesToCurrentDetailGrid.Insert( 0, detailGrid.Index );
				detailGrid = detailGrid.ParentGrid;
			}

			if( indexesToCurrentDetailGrid.Count != 0 )
			{
				this.RemoveColumnFromRowsOfSynchronizedDetailGrids( column, detailGrid, indexesToCurrentDetailGrid, 0 );
			}
		}

		/// <summary>
		/// Descends like the add version and calls RemoveColumnFromRows on each grid reached at the
		/// end of the path.
		/// </summary>
		private void RemoveColumnFromRowsOfSynchronizedDetailGrids( Column column, DetailGrid currentDetailGrid, System.Collections.ArrayList detailGridIndex, int currentLevel )
		{
			if( currentLevel == detailGridIndex.Count )
			{
				currentDetailGrid.RemoveColumnFromRows( column );
			}
			else
			{
				DataRowList rows = currentDetailGrid.GetDataRowsCore();
				int count = rows.Count;

				currentLevel = currentLevel + 1;

				for( int i = 0; i < count; i++ )
				{
					ReadOnlyDetailGridList childDetailGrids = rows[ i ].GetDetailGridsCore();
					DetailGrid childDetailGrid = ( childDetailGrids == null ) ? null : childDetailGrids[ (int)detailGridIndex[ currentLevel - 1 ] ];

					this.RemoveColumnFromRowsOfSynchronizedDetailGrids( column, childDetailGrid, detailGridIndex, currentLevel );
				}
			}
		}

		/// <summary>
		/// Index-path walk that rebuilds detail grids on every grid matching this synchronized
		/// root.
		/// </summary>
		private void UpdateDetailGridsOnSynchronizedDetailGrids()
		{
			System.Collections.ArrayList indexesToCurrentDetailGrid = new System.Collections.ArrayList( 4 );
			DetailGrid detailGrid = this;

			while( ( detailGrid != null ) && !( detailGrid is MasterGrid ) )
			{
				indexesToCurrentDetailGrid.Insert( 0, detailGrid.Index );
				detailGrid = detailGrid.ParentGrid;
			}

			if( indexesToCurrentDetailGrid.Count != 0 )
			{
				this.UpdateDetailGridsOnSynchronizedDetailGrids( detailGrid, indexesToCurrentDetailGrid, 0 );
			}
		}

		/// <summary>
		/// Here the path entry is read with currentLevel before advancing, which selects the same
		/// entry as the add and remove walks.
		/// </summary>
		private void UpdateDetailGridsOnSynchronizedDetailGrids( DetailGrid currentDetailGrid, System.Collections.ArrayList detailGridIndex, int currentLevel )
		{
			if( currentLevel == detailGridIndex.Count )
			{
				currentDetailGrid.UpdateDetailGridsOfMySelfAndSyncronizedChild();
			}
			else
			{
				DataRowList rows = currentDetailGrid.GetDataRowsCore();
				int count = rows.Count;

				int childGridLevel = currentLevel + 1;

				for( int i = 0; i < count; i++ )
				{
					ReadOnlyDetailGridList childDetailGrids = rows[ i ].GetDetailGridsCore();
					DetailGrid childDetailGrid = ( childDetailGrids == null ) ? null : childDetailGrids[ (int)detailGridIndex[ currentLevel ] ];

					this.UpdateDetailGridsOnSynchronizedDetailGrids( childDetailGrid, detailGridIndex, childGridLevel );
				}
			}
		}

		/// <summary>
		/// Index-path walk that regroups every grid matching this synchronized root, passing
		/// unbindSubGrid through.
		/// </summary>
		private void UpdateGroupingOnSynchronizedDetailGrids( bool unbindSubGrid )
		{
			System.Collections.ArrayList indexesToCurrentDetailGrid = new System.Collections.ArrayList( 4 );
			DetailGrid detailGrid = this;

			while( ( detailGrid != null ) && !( detailGrid is MasterGrid ) )
			{
				indexesToCurrentDetailGrid.Insert( 0, detailGrid.Index );
				detailGrid = detailGrid.ParentGrid;
			}

			if( indexesToCurrentDetailGrid.Count != 0 )
			{
				this.UpdateGroupingOnSynchronizedDetailGrids( unbindSubGrid, detailGrid, indexesToCurrentDetailGrid, 0 );
			}
		}

		/// <summary>
		/// At the end of the path each matching grid runs its full regroup, which ends in its own
		/// sorting.
		/// </summary>
		private void UpdateGroupingOnSynchronizedDetailGrids( bool unbindSubGrid, DetailGrid currentDetailGrid, System.Collections.ArrayList detailGridIndex, int currentLevel )
		{
			if( currentLevel == detailGridIndex.Count )
			{
				currentDetailGrid.UpdateGroupingOfMySelfAndSyncronizedChild( unbindSubGrid );
			}
			else
			{
				DataRowList rows = currentDetailGrid.GetDataRowsCore();
				int count = rows.Count;

				int childGridLevel = currentLevel + 1;

				for( int i = 0; i < count; i++ )
				{
					ReadOnlyDetailGridList childDetailGrids = rows[ i ].GetDetailGridsCore();
					DetailGrid childDetailGrid = ( childDetailGrids == null ) ? null : childDetailGrids[ (int)detailGridIndex[ currentLevel ] ];

					this.UpdateGroupingOnSynchronizedDetailGrids( unbindSubGrid, childDetailGrid, detailGridIndex, childGridLevel );
				}
			}
		}

		/// <summary>
		/// Index-path walk that re-sorts rows on every grid matching this synchronized root.
		/// </summary>
		private void ResortDataRowOnSynchronizedDetailGrids()
		{
			System.Collections.ArrayList indexesToCurrentDetailGrid = new System.Collections.ArrayList( 4 );
			DetailGrid detailGrid = this;

			while( ( detailGrid != null ) && !( detailGrid is MasterGrid ) )
			{
				indexesToCurrentDetailGrid.Insert( 0, detailGrid.Index );
				detailGrid = detailGrid.ParentGrid;
			}

			if( indexesToCurrentDetailGrid.Count != 0 )
			{
				this.ResortDataRowOnSynchronizedDetailGrids( detailGrid, indexesToCurrentDetailGrid, 0 );
			}
		}

		/// <summary>
		/// Each matching grid runs ResortDataRows, which honours that grid's own batch state.
		/// </summary>
		private void ResortDataRowOnSynchronizedDetailGrids( DetailGrid currentDetailGrid, System.Collections.ArrayList detailGridIndex, int currentLevel )
		{
			if( currentLevel == detailGridIndex.Count )
			{
				currentDetailGrid.ResortDataRows();
			}
			else
			{
				DataRowList rows = currentDetailGrid.GetDataRowsCore();
				int count = rows.Count;

				int childGridLevel = currentLevel + 1;

				for( int i = 0; i < count; i++ )
				{
					ReadOnlyDetailGridList childDetailGrids = rows[ i ].GetDetailGridsCore();
					DetailGrid childDetailGrid = ( childDetailGrids == null ) ? null : childDetailGrids[ (int)detailGridIndex[ currentLevel ] ];

					this.ResortDataRowOnSynchronizedDetailGrids( childDetailGrid, detailGridIndex, childGridLevel );
				}
			}
		}

		/// <summary>
		/// Index-path walk that re-sorts one group level on every grid matching this synchronized
		/// root.
		/// </summary>
		private void ResortGroupsOnSynchronizedDetailGrids( int groupLevelIndex, bool resetFirstVisibleRowAndCurrentRow )
		{
			System.Collections.ArrayList indexesToCurrentDetailGrid = new System.Collections.ArrayList( 4 );
			DetailGrid detailGrid = this;

			while( ( detailGrid != null ) && !( detailGrid is MasterGrid ) )
			{
				indexesToCurrentDetailGrid.Insert( 0, detailGrid.Index );
				detailGrid = detailGrid.ParentGrid;
			}

			if( indexesToCurrentDetailGrid.Count != 0 )
			{
				this.ResortGroupsOnSynchronizedDetailGrids( groupLevelIndex, resetFirstVisibleRowAndCurrentRow, detailGrid, indexesToCurrentDetailGrid, 0 );
			}
		}

		/// <summary>
		/// groupLevelIndex is forwarded, so each matching grid marks that level unsorted before
		/// sorting.
		/// </summary>
		private void ResortGroupsOnSynchronizedDetailGrids( int groupLevelIndex, bool resetFirstVisibleRowAndCurrentRow, DetailGrid currentDetailGrid, System.Collections.ArrayList detailGridIndex, int currentLevel )
		{
			if( currentLevel == detailGridIndex.Count )
			{
				currentDetailGrid.ResortGroups( groupLevelIndex, resetFirstVisibleRowAndCurrentRow );
			}
			else
			{
				DataRowList rows = currentDetailGrid.GetDataRowsCore();
				int count = rows.Count;

				int childGridLevel = currentLevel + 1;

				for( int i = 0; i < count; i++ )
				{
					ReadOnlyDetailGridList childDetailGrids = rows[ i ].GetDetailGridsCore();
					DetailGrid childDetailGrid = ( childDetailGrids == null ) ? null : childDetailGrids[ (int)detailGridIndex[ currentLevel ] ];

					this.ResortGroupsOnSynchronizedDetailGrids( groupLevelIndex, resetFirstVisibleRowAndCurrentRow, childDetailGrid, detailGridIndex, childGridLevel );
				}
			}
		}

		/// <summary>
		/// Adds one detail grid per working template to the row, then initializes each, which
		/// raises InitializingDetailGrid on this grid. In synchronized mode each new grid shares
		/// the lists of its template's root; otherwise it gets independent copies.
		/// </summary>
		private void CreateDetailGrids( DataRow dataRow, bool synchronizeDetailGrids )
		{
			int count = m_detailGridTemplatesToUse.Count;

			if( synchronizeDetailGrids )
			{
				for( int i = 0; i < count; i++ )
				{
					DetailGrid originDetailGrid = m_detailGridTemplatesToUse[ i ];
					DetailGrid newDetailGridToUse = originDetailGrid.CreateInstance( originDetailGrid.SynchronizedRootGrid );

					// The grid is added before Initialize, so handlers of InitializingDetailGrid
					// can reach the row and the parent grid.
					dataRow.DetailGrids.InternalAdd( newDetailGridToUse );
					newDetailGridToUse.Initialize();
				}
			}
			else
			{
				for( int i = 0; i < count; i++ )
				{
					DetailGrid newDetailGridToUse = m_detailGridTemplatesToUse[ i ].CreateInstance( null );

					dataRow.DetailGrids.InternalAdd( newDetailGridToUse );
					newDetailGridToUse.Initialize();
				}
			}
		}

		/// <summary>
		/// Propagates batch mode upward. When the parent link is not yet set but the grid sits
		/// under a data row, that row's grid is used instead; with neither, nothing happens.
		/// </summary>
		private void BeginParentGridInit()
		{
			DetailGrid parentGrid = this.ParentGrid;

			// Make sure we don't forget to resync our special memory about 
			// our column bindings
			if( parentGrid != null )
			{
				parentGrid.BeginInit();
			}
			else
			{
				Xceed.Grid.Collections.IStructuredList containingList = this.ContainingList;
				GridElement oldParent = ( containingList == null ) ? null : containingList.Parent;
				// special case for detail grid belonging to an existing datarows
				if( oldParent != null )
				{
					DataRow dataRow = oldParent as DataRow;
					if( dataRow != null )
					{
						parentGrid = dataRow.ParentGrid;
						if( parentGrid != null )
						{
							parentGrid.BeginInit();
						}
					}
				}
			}
		}

		/// <summary>
		/// Mirror of BeginParentGridInit, resolving the parent the same way so each BeginInit it
		/// placed is released.
		/// </summary>
		private void EndParentGridInit()
		{
			DetailGrid parentGrid = this.ParentGrid;

			if( parentGrid != null )
			{
				parentGrid.EndInit();
			}
			else
			{
				Xceed.Grid.Collections.IStructuredList containingList = this.ContainingList;
				GridElement oldParent = ( containingList == null ) ? null : containingList.Parent;
				// special case for detail grid belonging to an existing datarows
				if( oldParent != null )
				{
					DataRow dataRow = oldParent as DataRow;
					if( dataRow != null )
					{
						parentGrid = dataRow.ParentGrid;
						if( parentGrid != null )
						{
							parentGrid.EndInit();
						}
					}
				}
			}
		}

		/// <summary>
		/// Recurses down until it reaches groups at the requested level and sorts their child
		/// lists; lists with fewer than two groups are left alone.
		/// </summary>
		private void SortGroup( GroupBase currentGroup, int groupLevel, SortDirection sortDirection )
		{
			if( currentGroup.Level < groupLevel )
			{
				foreach( Group child in currentGroup.Groups )
				{
					this.SortGroup( child, groupLevel, sortDirection );
				}
			}
			else if( ( currentGroup.Level == groupLevel ) && ( currentGroup.Groups.Count >= 2 ) )
			{
				( (StructuredGroupList)currentGroup.Groups ).Sort( sortDirection );
			}
		}

		/// <summary>
		/// Post-order: child groups are reversed first, then this group's own rows; lists shorter
		/// than two are skipped.
		/// </summary>
		private void ReverseDataRows( GroupBase group )
		{
			foreach( Group child in group.Groups )
			{
				this.ReverseDataRows( child );
			}

			if( group.SortedDataRows.Count >= 2 )
				group.SortedDataRows.Reverse();
		}

		/// <summary>
		/// Sorts the rows of every group, children first. The sort receives this grid and the
		/// column infos, whose data stores InitDataStore has filled.
		/// </summary>
		private void SortDataRows( GroupBase group, SortedColumnInfo[] sortColumns )
		{
			foreach( Group child in group.Groups )
			{
				this.SortDataRows( child, sortColumns );
			}

			if( group.SortedDataRows.Count >= 2 )
			{
				// NOTE:
				// We must call Sort( DetailGrid detailGrid, SortedColumnInfo[] sortColumns)
				// not Sort( IComparer comparer ) for the sorting information to be updated correctly.
				group.SortedDataRows.Sort( this, sortColumns );
			}
		}

		/// <summary>
		/// Marks every group built and raises its DataRowsChanged, children before parents, because
		/// the regroup inserted rows directly instead of letting the groups build themselves.
		/// </summary>
		private void InvokeGroupOnDataRowsChanged( Xceed.Grid.Collections.ReadOnlyGroupList groups )
		{
			foreach( Group group in groups )
			{
				if( group.Groups.Count != 0 )
				{
					this.InvokeGroupOnDataRowsChanged( group.Groups );
				}

				// Since we are doing our own Build process, set the Built 
				// flag and raise the initial OnDataRowsChanged event.
				group.Built = true;
				group.InvokeOnDataRowsChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Finds or creates the row's group chain from its keys, then places the row. Once grouping
		/// is complete the row goes to its sorted position, or to the end with the sort marked
		/// pending in batch mode; during a regroup it is simply appended.
		/// </summary>
		private void InsertDataRowInGroup( DataRow dataRow )
		{
			GroupBase parentGroup = this;

			// With no group levels, the row goes directly into this grid's own sorted rows.
			if( m_groupLevels.Count > 0 )
			{
				Xceed.Grid.Collections.GroupKeyList groupKeys = new Xceed.Grid.Collections.GroupKeyList();
				this.CalculateGroupKey( dataRow, groupKeys );
				this.CreateGroups( dataRow, groupKeys, out parentGroup );
			}

			if( m_groupCreated )
			{
				int index;

				if( !this.InBatchInitialization )
				{
					index = parentGroup.SortedDataRows.CalculateSortIndex( this, m_sortedColumns, -1, dataRow );
				}
				else
				{
					index = parentGroup.SortedDataRows.Count;
					m_sortDataRowDone = false;
					m_currentSort = null;
				}

				parentGroup.SortedDataRows.InternalInsert( index, dataRow );
			}
			else
			{
				parentGroup.SortedDataRows.InternalAdd( dataRow );
			}
		}

		/// <summary>
		/// Walks one group level per working template: the key for that level selects an existing
		/// child group or a new one, which becomes the parent for the next level. During a regroup
		/// new groups are appended; otherwise they are inserted at their sorted place, or appended
		/// with the level marked unsorted in batch mode. parentGroup ends at the deepest group.
		/// </summary>
		private void CreateGroups( DataRow dataRow, Xceed.Grid.Collections.GroupKeyList groupKeys, out GroupBase parentGroup )
		{
			parentGroup = this;

			int count = m_groupTemplatesToUse.Count;

			for( int i = 0; i < count; i++ )
			{
				object key = groupKeys[ i ];
				Group childGroup = ( (StructuredGroupList)parentGroup.Groups ).GetGroupByKey( key );

				if( childGroup == null )
				{
					childGroup = m_groupTemplatesToUse[ i ].CreateInstance();
					childGroup.SetKey( key );

					// Each new group gets an index that is unique in its parent's list.
					childGroup.Index = ( (StructuredGroupList)parentGroup.Groups ).GetUniqueIndex();
					
					int index;

					if( m_inUpdateGrouping )
					{
						parentGroup.Groups.InternalAdd( childGroup );
					}
					else
					{
						// Outside a full regroup no later pass marks groups built, so a group
						// created for a single row is marked built at once.
						childGroup.Built = true;

						if( !this.InBatchInitialization )
						{
							index = ( (StructuredGroupList)parentGroup.Groups ).CalculateSortIndex( m_groupLevels[ i ].SortDirection, -1, childGroup );
						}
						else
						{
							index = parentGroup.Groups.Count;
							m_groupLevels[ i ].SetIsSorted( this, false );
							m_sortGroupDone = false;
						}

						parentGroup.Groups.InternalInsert( index, childGroup );
					}

					// Need to init the group for data source access
					GroupAddedEventArgs e = new GroupAddedEventArgs( childGroup, dataRow );

					this.OnGroupAdded( e );
				}

				parentGroup = childGroup;
			}
		}

		/// <summary>
		/// One key per working group template, in level order, then QueryGroupKeys lets handlers
		/// rewrite the list before it is used.
		/// </summary>
		private void CalculateGroupKey( DataRow dataRow, Xceed.Grid.Collections.GroupKeyList groupKeys )
		{
			int count = m_groupTemplatesToUse.Count;

			for( int i = 0; i < count; i++ )
			{
				groupKeys.InternalAdd( m_groupTemplatesToUse[ i ].CalculateKey( dataRow ) );
			}

			// Allow developer to modifie the group key
			QueryGroupKeysEventArgs e = new QueryGroupKeysEventArgs( dataRow, groupKeys );

			this.OnQueryGroupKeys( e );
		}

		/// <summary>
		/// Moves a modified row. The index must lie within the group's sorted rows or the call
		/// throws. The row's fresh keys are compared with the keys of its group chain from the
		/// innermost level outward; if all match it stays in the group and only its sort position
		/// is fixed, otherwise it leaves the group, emptied ancestors are removed, and it is
		/// inserted into the group chain its new keys select.
		/// </summary>
		private void RepositionDataRow( GroupBase group, int dataRowSortIndex )
		{
			if( group == null )
				throw new ArgumentNullException( "group" );

			if( ( dataRowSortIndex < 0 ) || ( dataRowSortIndex >= group.SortedDataRows.Count ) )
				throw new ArgumentOutOfRangeException( "dataRowSortIndex", dataRowSortIndex, "The index must be greater than or equal to 0 and less than the number of data rows in the grid." );

			DataRow dataRow = group.SortedDataRows[ dataRowSortIndex ];

			// Detect If Current DataRow still belong to his parent group...
			GroupBase newParentGroup = group;
			// pasTouche starts true and becomes false at the first level whose key differs, which
			// ends the comparison.
			bool pasTouche = true;

			Xceed.Grid.Collections.GroupKeyList groupKeys = null;
			if( m_groupLevels.Count != 0 )
			{
				groupKeys = new Xceed.Grid.Collections.GroupKeyList();
				this.CalculateGroupKey( dataRow, groupKeys );

				Group grp = ( newParentGroup as Group );
				for( int i = groupKeys.Count - 1; ( pasTouche ) && ( i >= 0 ); grp = grp.ParentGroup as Group, i-- )
				{
					// Keys are compared innermost first; a null new key, or one that differs by
					// Equals, counts as a change.
					object k = groupKeys[ i ];
					object k2 = grp.Key;

					// Compare group keys
					if( k2 != k )
					{
						// if a group key is null or if a group key is not equals to calculates groupkeys, then
						// the datarow will have to change group
						if( k == null )
						{
							pasTouche = false;
						}
						else
						{
							if( k.Equals( k2 ) )
							{
								// keep going on upper groups...
							}
							else
							{
								pasTouche = false;
							}
						}
					}
				}
			}

			if( !pasTouche )
			{
				GridControl gridControl = this.GridControl;

				// Whether the root had a current row is recorded first, so that losing it during
				// the move can be detected.
				bool noCurrentRow = true;
				if( gridControl != null )
				{
					noCurrentRow = ( gridControl.RootGrid.CurrentRow == null );
				}

				Xceed.Grid.Collections.StructuredDataRowList containingList = (Xceed.Grid.Collections.StructuredDataRowList)dataRow.ContainingList;

				// Remove from previous group.
				containingList.InternalRemoveAt( dataRowSortIndex );

				// Check if previous group us empty, then remove it from is parent group...
				Group oldParentGroup;
				// Climbs while the groups are empty, removing each, so an emptied chain is pruned
				// up to the first group that still has rows.
				for( oldParentGroup = group as Group; ( oldParentGroup != null ) && ( oldParentGroup.SortedDataRows.Count == 0 ); oldParentGroup = oldParentGroup.ParentGroup as Group )
				{
					oldParentGroup.Remove();
				}

				GroupBase group2;
				// Reuses the keys computed above; CreateGroups reuses existing groups and creates
				// only the missing ones.
				this.CreateGroups( dataRow, groupKeys, out group2 );
				newParentGroup = group2;

				// Place the datarow in its new group...

				int dataRowNewSortIndex;

				if( !this.InBatchInitialization )
				{
					dataRowNewSortIndex = newParentGroup.SortedDataRows.CalculateSortIndex( this, m_sortedColumns, -1, dataRow );
				}
				else
				{
					dataRowNewSortIndex = newParentGroup.SortedDataRows.Count;
					m_sortDataRowDone = false;
					m_currentSort = null;
				}

				newParentGroup.SortedDataRows.InternalInsert( dataRowNewSortIndex, dataRow );

				//Now set the Current row to that datarow
				if( ( noCurrentRow == false ) && ( gridControl.RootGrid.CurrentRow == null ) )
				{
					Row row = null;
					int rowPaintIndex = -1;

					// Fail safe
					MasterGrid masterGrid = gridControl.RootGrid;
					row = masterGrid.GetFirstRow( RowState.Currentable, ref rowPaintIndex );

					if( row != null )
						masterGrid.SetCurrentRow( row, rowPaintIndex, true );

					Row currentRow = gridControl.RootGrid.CurrentRow;

					if( currentRow != null )
						currentRow.BringIntoView();
				}
			}
			else
			{
				// Calculate new sort index

				int dataRowNewSortIndex;

				// The current index is passed so the sort search can account for the row's present
				// slot; in batch mode the row keeps its place and the sort is marked pending.
				if( !this.InBatchInitialization )
				{
					dataRowNewSortIndex = newParentGroup.SortedDataRows.CalculateSortIndex( this, m_sortedColumns, dataRowSortIndex, dataRow );
				}
				else
				{
					dataRowNewSortIndex = dataRowSortIndex;
					m_sortDataRowDone = false;
					m_currentSort = null;
				}

				// The target index counts the row still in its old slot, so it is shifted down by
				// one when moving forward. Example: from 2 with target 5, the row is removed at 2
				// and inserted at 4.
				if( dataRowSortIndex != dataRowNewSortIndex )
				{
					// If new sort index is greather than dataRowSortIndex, we need to offset
					// dataRowNewSortIndex by -1 because we are going to remove dataRow from
					// Index dataRowSortIndex and we need to compensate for that...
					if( dataRowNewSortIndex > dataRowSortIndex )
						dataRowNewSortIndex--;

					// remove from old spot and insert into new one.
					newParentGroup.SortedDataRows.InternalRemoveAt( dataRowSortIndex );
					newParentGroup.SortedDataRows.InternalInsert( dataRowNewSortIndex, dataRow );
				}
			}
		}

		/// <summary>
		/// Removes the row from its sorted list and, when that leaves the group empty and the group
		/// is not the grid itself, removes the group; ancestor groups are not examined. A row in no
		/// list is ignored.
		/// </summary>
		private void RemoveDataRowFromGroup( DataRow dataRow )
		{
			Xceed.Grid.Collections.StructuredDataRowList dataRows = (Xceed.Grid.Collections.StructuredDataRowList)dataRow.ContainingList;

			// Sometimes, intern data...
			if( dataRows != null )
			{
				GroupBase group = dataRow.ParentGroup;

				// remove from the group
				dataRows.InternalRemove( dataRow );

				if( ( group.SortedDataRows.Count == 0 ) && !( group is DetailGrid ) )
				{
					( (Group)group ).Remove();
				}
			}
		}

		/// <summary>
		/// Sets the data index of every bound column to -1, so no bound column keeps a field
		/// position from the previous data structure; unbound columns keep theirs.
		/// </summary>
		private void UnlinkDataBoundColumns()
		{
			for( int i = m_columns.Count - 1; i >= 0; i-- )
			{
				Column column = m_columns[ i ];

				if( column is DataBoundColumn )
				{
					column.DataIndex = -1;
				}
			}
		}

		/// <summary>
		/// Matches each field of the data source to a column by name. An existing bound column gets
		/// the field's type, read-only flag and position; a missing column is created only when
		/// AutoCreateColumns is true, titled with the field's display name; an unbound column with
		/// the field's name throws GridException.
		/// </summary>
		private void AddDataBoundColumns()
		{
			FieldDescriptor[] fields = m_dataManager.GetFields();

			int fieldCount = fields.Length;
			bool autoCreateColumn = this.AutoCreateColumns;

			for( int i = 0; i < fieldCount; i++ )
			{
				string fieldName = fields[ i ].Name;
				int colIndex = m_columns.IndexOf( fieldName );

				if( colIndex == -1 ) // add new
				{
					if( autoCreateColumn )
					{
						DataBoundColumn dataBoundColumn = new DataBoundColumn( fieldName );
						dataBoundColumn.Title = fields[ i ].DisplayName;
						dataBoundColumn.SetDataBindingInfo( fields[ i ].DataType, fields[ i ].ReadOnly, i );

						// InternalAdd on the column list, which leads to AddColumnToRows so rows
						// receive cells for the new column.
						m_columns.InternalAdd( dataBoundColumn );
					}
				}
				else // update
				{
					DataBoundColumn dataBoundColumn = m_columns[ colIndex ] as DataBoundColumn;
					if( dataBoundColumn != null )
					{
						dataBoundColumn.SetDataBindingInfo( fields[ i ].DataType, fields[ i ].ReadOnly, i );
					}
					else
					{
						throw new GridException( "The new data binding could not be set because there is an unbound column in the grid that has the same field name as one of the bound columns. FieldName: " + fieldName );
					}
				}
			}
		}

		/// <summary>
		/// For a synchronized detail with AutoCreateColumns, the new data must fit the shared
		/// columns exactly: the bound column count must equal the field count, and each field must
		/// find a bound column by name with the same type, position and read-only flag. A column
		/// whose binding was never set is initialized from the field instead. Any mismatch throws
		/// InvalidOperationException.
		/// </summary>
		private void CheckDataBoundColumns()
		{
			FieldDescriptor[] newFields = m_dataManager.GetFields();
			int fieldCount = newFields.Length;

			// Check that the DataBoundColumn count is the same in the
			// new databinding and the old.
			if( m_columns.BoundCount != fieldCount )
				throw new InvalidOperationException( "The data source of all the synchronized detail grids must have the same number of fields." );

			for( int i = 0; i < fieldCount; i++ )
			{
				// Assume failure until success is proven.
				bool success = false;

				// Retrieve the information on the new field.
				FieldDescriptor newField = newFields[ i ];

				// Find the existing column using the field name of the new column.
				DataBoundColumn column = m_columns[ newField.Name ] as DataBoundColumn;

				if( column != null )
				{
					// Figure out if the DataBoundColumn is properly initialized
					if( column.DataBindingInfoIsValid )
					{
						// Compare the data type, index, and R/O status of the existing
						// column with those of the new field.
						success = ( ( column.DataType == newField.DataType )
						&& ( column.DataIndex == i )
						&& ( column.ReadOnlyDataSource == newField.ReadOnly ) );
					}
					else
					{
						//in the designer the columns are created then the datasource is assigned
						//after. so the column are not yet init. in that case we init the column
						//if the data source has the same number of columns
						column.SetDataBindingInfo( newField.DataType, newField.ReadOnly, i );
						success = true;
					}
				}

				// Throw an exception if the field did not match or could not find a column by field name or if the column's databinding info 
				// wasn't valid.
				if( !success )
					throw new InvalidOperationException( "The data source of all the synchronized detail grids must have the same fields, in the same order." );
			}
		}

		/// <summary>
		/// For a synchronized detail without AutoCreateColumns, fills in binding info only for
		/// matching columns that never had any; columns already bound, and fields without a column,
		/// are left as they are.
		/// </summary>
		private void AdjustColumnsBindingInfo()
		{
			FieldDescriptor[] newFields = m_dataManager.GetFields();
			int fieldCount = newFields.Length;

			for( int i = 0; i < fieldCount; i++ )
			{
				// Retrieve the information on the new field.
				FieldDescriptor newField = newFields[ i ];

				// Find the existing column using the field name of the new column.
				DataBoundColumn column = m_columns[ newField.Name ] as DataBoundColumn;

				if( ( column != null ) && ( column.DataBindingInfoIsValid == false ) )
				{
					//in the designer the columns are created then the datasource is assigned
					//after. so the column are not yet init. in that case we init the column
					//if the data source has the same number of columns
					column.SetDataBindingInfo( newField.DataType, newField.ReadOnly, i );
				}
			}
		}

		/// <summary>
		/// Snapshot of the columns that are paintable assuming their parent is, in column-list
		/// order; the ShowUnlinkedColumns change compares against it.
		/// </summary>
		private Column[] GetPaintableColumn()
		{
			int columnCount = m_columns.Count;
			System.Collections.ArrayList list = new System.Collections.ArrayList( m_columns.Count );

			for( int i = 0; i < columnCount; i++ )
			{
				Column column = m_columns[ i ];
				if( column.GetPaintableAssumingParentIsPaintable() )
				{
					list.Add( column );
				}
			}

			return list.ToArray( Column.ColumnType ) as Column[];
		}

		/// <summary>
		/// For each column whose paintability differs from the snapshot, a fixed column resequences
		/// display positions and a scrolling column reports the change together with the count
		/// taken before it; the count is then re-read so the next report uses the updated value.
		/// </summary>
		private void NotifyColumnsOfPaintableChange( Column[] oldPaintableColumns )
		{
			int paintableScrollingColumnCount = m_columns.PaintableScrollingColumnCount;
			int columnCount = m_columns.Count;

			for( int i = 0; i < columnCount; i++ )
			{
				Column column = m_columns[ i ];
				if( ( column.GetPaintableAssumingParentIsPaintable() ) != ( Array.IndexOf( oldPaintableColumns, column ) != -1 ) )
				{
					if( column.Fixed )
					{
						m_columns.ColumnDisplayPositionChanged( column );
					}
					else
					{
						m_columns.InvokePaintableScrollingColumnChanged( column, column.PaintIndex, false, paintableScrollingColumnCount );
					}

					paintableScrollingColumnCount = m_columns.PaintableScrollingColumnCount;
				}
			}
		}

		/// <summary>
		/// Chooses a typed value store per sorted column: a column with a custom comparer always
		/// gets an object store that uses it; otherwise Nullable types are unwrapped and a matching
		/// primitive, decimal, date or time-span store is chosen, falling back to an object store.
		/// Example: int? selects IntDataStore. Each store is told whether the column is bound.
		/// </summary>
		private void InitDataStore( SortedColumnInfo[] sortColumns )
		{
			for( int i = 0; i < sortColumns.Length; i++ )
			{
				SortedColumnInfo sortColumn = sortColumns[ i ];
				Column column = m_columns[ sortColumn.ColumnIndex ];

				System.Collections.IComparer comparer = column.DataComparer;

				if( comparer != null )
				{
					sortColumn.DataStore = new ObjectDataStore( column.DataIndex, column is DataBoundColumn, m_dataManager, column.DataComparer );
				}
				else
				{
					Type dataType = column.DataType;
					Type nullableType = null;

					if( dataType != null )
					{
						// Nullable.GetUnderlyingType returns null for non-nullable types, so
						// dataType is replaced only for Nullable types.
						nullableType = Nullable.GetUnderlyingType( dataType );
					}

					if( nullableType != null )
					{
						dataType = nullableType;
					}

					if( dataType == Xceed.Utils.SystemTypes.BooleanType )
					{
						sortColumn.DataStore = new BoolDataStore( column.DataIndex, ( column is DataBoundColumn ), m_dataManager );
					}
					else if( dataType == Xceed.Utils.SystemTypes.CharType )
					{
						sortColumn.DataStore = new CharDataStore( column.DataIndex, ( column is DataBoundColumn ), m_dataManager );
					}
					else if( dataType == Xceed.Utils.SystemTypes.ByteType )
					{
						sortColumn.DataStore = new ByteDataStore( column.DataIndex, ( column is DataBoundColumn ), m_dataManager );
					}
					else if( dataType == Xceed.Utils.SystemTypes.SByteType )
					{
						sortColumn.DataStore = new SByteDataStore( column.DataIndex, ( column is DataBoundColumn ), m_dataManager );
					}
					else if( dataType == Xceed.Utils.SystemTypes.Int16Type )
					{
						sortColumn.DataStore = new ShortDataStore( column.DataIndex, ( column is DataBoundColumn ), m_dataManager );
					}
					else if( dataType == Xceed.Utils.SystemTypes.UInt16Type )
					{
						sortColumn.DataStore = new UShortDataStore( column.DataIndex, ( column is DataBoundColumn ), m_dataManager );
					}
					else if( dataType == Xceed.Utils.SystemTypes.Int32Type )
					{
						sortColumn.DataStore = new IntDataStore( column.DataIndex, ( column is DataBoundColumn ), m_dataManager );
					}
					else if( dataType == Xceed.Utils.SystemTypes.UInt32Type )
					{
						sortColumn.DataStore = new UIntDataStore( column.DataIndex, ( column is DataBoundColumn ), m_dataManager );
					}
					else if( dataType == Xceed.Utils.SystemTypes.Int64Type )
					{
						sortColumn.DataStore = new LongDataStore( column.DataIndex, ( column is DataBoundColumn ), m_dataManager );
					}
					else if( dataType == Xceed.Utils.SystemTypes.UInt64Type )
					{
						sortColumn.DataStore = new ULongDataStore( column.DataIndex, ( column is DataBoundColumn ), m_dataManager );
					}
					else if( dataType == Xceed.Utils.SystemTypes.SingleType )
					{
						sortColumn.DataStore = new FloatDataStore( column.DataIndex, ( column is DataBoundColumn ), m_dataManager );
					}
					else if( dataType == Xceed.Utils.SystemTypes.DoubleType )
					{
						sortColumn.DataStore = new DoubleDataStore( column.DataIndex, ( column is DataBoundColumn ), m_dataManager );
					}
					else if( dataType == Xceed.Utils.SystemTypes.DecimalType )
					{
						sortColumn.DataStore = new DecimalDataStore( column.DataIndex, ( column is DataBoundColumn ), m_dataManager );
					}
					else if( dataType == Xceed.Utils.SystemTypes.DateTimeType )
					{
						sortColumn.DataStore = new DateTimeDataStore( column.DataIndex, ( column is DataBoundColumn ), m_dataManager );
					}
					else if( dataType == Xceed.Utils.SystemTypes.TimeSpanType )
					{
						sortColumn.DataStore = new TimeSpanDataStore( column.DataIndex, ( column is DataBoundColumn ), m_dataManager );
					}
					else
					{
						sortColumn.DataStore = new ObjectDataStore( column.DataIndex, ( column is DataBoundColumn ), m_dataManager, column.DataComparer );
					}
				}
			}
		}

		/// <summary>
		/// Pairs two parallel template lists by index and records each original-to-clone mapping in
		/// synchronizationRoots; with copyData, each clone also copies the original's data as a
		/// synchronized root. newList must have at least as many entries as oldList, and
		/// Hashtable.Add throws if an original is already mapped.
		/// </summary>
		private void UpdateSynchronizationRootTemplates( Xceed.Grid.Collections.DetailGridList oldList, Xceed.Grid.Collections.DetailGridList newList, System.Collections.Hashtable synchronizationRoots, bool copyData, System.Collections.Hashtable clonedTemplateList )
		{
			int count = oldList.Count;
			for( int i = 0; i < count; i++ )
			{
				DetailGrid oldDetail = oldList[ i ];
				DetailGrid clonedDetail = newList[ i ];

				synchronizationRoots.Add( oldDetail, clonedDetail );

				if( copyData )
				{
					clonedDetail.CopyDataFrom( oldDetail, synchronizationRoots, true, true, false, clonedTemplateList );
				}
			}
		}

		/// <summary>
		/// Clear all rows from body, groups and datarows
		/// </summary>
		private void ClearGridBody( bool unbindSubGrid )
		{
			// find previous and next, so we could try to move currentrow between these
			MasterGrid rootGrid = this.GetRootGrid();
			// Before clearing, a replacement current row is chosen when the current row lies in
			// this grid's data or groups, or in a grid below: search backward through earlier
			// lists, then before the first paintable row, then forward through later lists, then
			// after the last paintable row, and finally in the master's fixed header and footer
			// rows.
			PaintManager paintManager = null;

			Row currentRow = null;
			int currentRowPaintIndex = -1;

			Row rowToSetAsCurrentRow = null;
			// -2 means that no replacement row was chosen, as opposed to -1, which is a chosen
			// index reset for fixed rows.
			int rowPaintIndexToSetAsCurrentRow = -2;

			bool resetCurrentRowToNull = false;
			// Used to shift the current row's paint index by the number of rows removed.
			int oldPaintableRowCount = 0;

			if( rootGrid != null )
			{
				DataRow parentDataRow = this.ParentDataRow;
				paintManager = rootGrid.GridControl.PaintManager;
				currentRow = rootGrid.CurrentRow;
				currentRowPaintIndex = rootGrid.CurrentRowPaintIndex;

				// NOTE: We need to find the resetCurrentRowToNull before
				// we clear the header/footer rows and the group body.

				if( parentDataRow == null )
				{
					if( ( this is MasterGrid ) )
					{
						// In the master grid, a current footer or hidden-footer row of the master
						// itself must be set again after clearing, since its paint index changes.
						resetCurrentRowToNull = ( currentRow != null ) && ( currentRow.ParentGroup == this )
						&& ( ( currentRow.ContainingList.ListType == Xceed.Grid.Collections.StructuredListType.Footer ) || ( currentRow.ContainingList.ListType == Xceed.Grid.Collections.StructuredListType.HiddenFooter ) );
					}
				}
				else
				{
					// ( currentRow.ParentGroup != this ) handles the specific case where we change the value of the group onto a datarow ( with a Datasource,  a grouping
					// and 2 bound controls - a datagrid and a textbox that can change the group value ( then its in the form 'ValueChangedEventHandler' that we changed the value of the group !)
					resetCurrentRowToNull = ( ( currentRow != null )
					&& ( parentDataRow.CompareTo( currentRow ) == -1 )
					&& ( !this.IsParentOf( currentRow )
					|| ( ( currentRow.ParentGroup == this )
					&& ( ( currentRow.ContainingList.ListType == Xceed.Grid.Collections.StructuredListType.Footer ) || ( currentRow.ContainingList.ListType == Xceed.Grid.Collections.StructuredListType.HiddenFooter ) ) ) ) );
				}

				// An editing cell or row inside the part being destroyed is ended without
				// committing, and the row edit is cancelled.
				if( currentRow is CellRow )
				{
					CellRow cellRow = currentRow as CellRow;

					if( this.IsParentOf( cellRow ) && ( ( cellRow.ParentGroup != this ) || ( cellRow.ContainingList.ListType == Xceed.Grid.Collections.StructuredListType.Data ) ) )
					{
						Cell editingCell = rootGrid.EditingCell;

						if( editingCell != null )
						{
							CellEditorManagerCore cellEditorManagerCore = rootGrid.CellEditorManagerCore;

							if( cellEditorManagerCore != null )
							{
								cellEditorManagerCore.EndEdit( false );
							}
						}

						cellRow.CancelEdit();
					}
				}

				// Remove selected rows that belong to this grid.
				Xceed.Grid.Collections.RowList selectedRows = rootGrid.SelectedRows;

				// Selected rows inside this grid or below are dropped, iterating backward so
				// removals do not shift pending indexes.
				for( int i = selectedRows.Count - 1; i >= 0; i-- )
				{
					if( this.IsParentOf( selectedRows[ i ] ) )
					{
						selectedRows.RemoveAt( i );
					}
				}

				// A header or footer row of this grid itself survives clearing, so only data rows
				// or rows inside groups or child grids need a replacement.
				bool findNewCurrentRow = ( currentRow != null ) && this.IsParentOf( currentRow ) && ( ( currentRow.ParentGroup != this ) || ( currentRow.ContainingList.ListType == Xceed.Grid.Collections.StructuredListType.Data ) );

				if( findNewCurrentRow )
				{
					// Walks lists before this grid's data rows, from the nearest outward, taking
					// the last currentable paintable row found.
					Xceed.Grid.Collections.IStructuredList list = this.GetPreviousList( this.SortedDataRows, true, false );

					while( ( list != null ) && findNewCurrentRow )
					{
						// go thru the list in reverse
						for( int i = list.Count - 1; i >= 0; i-- )
						{
							Row row = list[ i ] as Row;

							if( ( row != null ) && row.CanBeCurrent && row.GetPaintableAssumingParentIsPaintable() )
							{
								rowToSetAsCurrentRow = row;
								rowPaintIndexToSetAsCurrentRow = paintManager.GetRowPaintIndexFromTop( row );

								findNewCurrentRow = false;
								break;
							}
						}

						list = this.GetPreviousList( list, true, false );
					}

					// Next, the currentable row just before this grid's first paintable row.
					if( findNewCurrentRow )
					{
						int foundRowPaintIndex = 0;
						rowToSetAsCurrentRow = this.GetFirstRow( RowState.Paintable, ref foundRowPaintIndex );

						if( rowToSetAsCurrentRow != null )
						{
							rowToSetAsCurrentRow = rowToSetAsCurrentRow.GetPreviousRow( RowState.Currentable, ref foundRowPaintIndex );

							if( rowToSetAsCurrentRow != null )
							{
								rowPaintIndexToSetAsCurrentRow = paintManager.GetRowPaintIndexFromTop( rowToSetAsCurrentRow );
								findNewCurrentRow = false;
							}
						}
					}

					// Then forward through the following lists, counting paintable rows to build
					// the paint index of the chosen row.
					if( findNewCurrentRow )
					{
						list = this.GetNextList( this.SortedDataRows, true, false );
						rowPaintIndexToSetAsCurrentRow = -1;

						while( ( list != null ) && findNewCurrentRow )
						{
							for( int i = 0, count = list.Count; i < count; i++ )
							{
								Row row = list[ i ] as Row;

								if( ( row != null ) && ( row.GetPaintableAssumingParentIsPaintable() ) )
								{
									rowPaintIndexToSetAsCurrentRow++;

									if( row.CanBeCurrent )
									{
										rowToSetAsCurrentRow = row;
										findNewCurrentRow = false;
										break;
									}
								}
							}

							list = this.GetNextList( list, true, false );
						}
					}

					// Then the currentable row just after this grid's last paintable row.
					if( findNewCurrentRow )
					{
						rowToSetAsCurrentRow = this.GetLastRow( RowState.Paintable, ref rowPaintIndexToSetAsCurrentRow );

						if( rowToSetAsCurrentRow != null )
						{
							rowToSetAsCurrentRow = rowToSetAsCurrentRow.GetNextRow( RowState.Currentable, ref rowPaintIndexToSetAsCurrentRow );

							if( rowToSetAsCurrentRow != null )
								findNewCurrentRow = false;
						}

						// fail safe, should not happen
						if( findNewCurrentRow )
						{
							// The fixed header and footer rows are used last.
							rowToSetAsCurrentRow = ( (StructuredRowList)rootGrid.FixedHeaderRows ).GetLastRow( RowState.Currentable, ref rowPaintIndexToSetAsCurrentRow );

							if( rowToSetAsCurrentRow == null )
								rowToSetAsCurrentRow = ( (StructuredRowList)rootGrid.FixedFooterRows ).GetFirstRow( RowState.Currentable, ref rowPaintIndexToSetAsCurrentRow );

							// reset to -1, FixedHeader and FixedFooter are always the same...
							rowPaintIndexToSetAsCurrentRow = -1;
						}
					}
				}

				// The paintable count is read before and after the paint manager clears the body,
				// so the difference is the number of rows removed.
				oldPaintableRowCount = this.PaintableRowCount;
				paintManager.ClearGridBody( this );
				oldPaintableRowCount -= this.PaintableRowCount;
			}

			// Clear own rows and bodies
			this.ClearGridBodyWithoutRaisingEvent( unbindSubGrid );

			// Only a grid that owns its column list owns its group levels; a synchronized detail
			// shares the root's and must not clear them.
			if( this.m_columns.ParentGrid == this )
			{
				m_groupLevels.InternalClear();
			}

			// Set only after the rows are gone, through the root grid, with the paint index
			// computed during the search.
			if( rowPaintIndexToSetAsCurrentRow != -2 )
			{
				// NOTE: This must be done after we removed the rows because we need
				// the RootGrid()...
				rootGrid.SetCurrentRow( rowToSetAsCurrentRow, rowPaintIndexToSetAsCurrentRow, true );

				if( rowToSetAsCurrentRow != null )
				{
					rootGrid.RefreshSelectionAfterMove( Keys.None, Keys.None, rowToSetAsCurrentRow );
				}
			}
			else if( resetCurrentRowToNull )
			{
				// Example: the current footer row was at paint index 40 and 10 rows were removed,
				// so it is set again at index 30.
				rootGrid.SetCurrentRow( currentRow, currentRowPaintIndex - oldPaintableRowCount, true );
			}
		}

		#endregion

		#endregion

		#region Attributes

		private static readonly object LayoutSuspendedDuringBeginInitKey = new object();

		// Non-styleable Attributes
		private Xceed.Grid.Collections.ColumnList m_columns;
		/// <summary>
		/// Shared with the root in synchronized details; InBatchInitialization snapshots it into
		/// m_oldSortedColumn.
		/// </summary>
		private Xceed.Grid.Collections.SortedColumnList m_sortedColumns;
		/// <summary>
		/// Main row template; also the first entry of m_dataRowTemplates.
		/// </summary>
		private DataRow m_dataRowTemplate;
		/// <summary>
		/// Design-time detail templates; the working copies live in m_detailGridTemplatesToUse.
		/// </summary>
		private Xceed.Grid.Collections.DetailGridTemplateList m_detailGridTemplates;
		/// <summary>
		/// Design-time group templates; the working copies live in m_groupTemplatesToUse.
		/// </summary>
		private Xceed.Grid.Collections.GroupTemplateList m_groupTemplates;
		/// <summary>
		/// Styles cloned onto data rows from the template; a change to any of them repaints.
		/// </summary>
		private Xceed.Grid.Collections.VisualGridElementStyleList m_dataRowTemplateStyles;

		/// <summary>
		/// BeginInit nesting depth; EndInit never lowers it below zero.
		/// </summary>
		private int m_batchInitialisationCount;
		/// <summary>
		/// Reentrancy guard for regrouping; row-change callbacks are ignored while it is set.
		/// </summary>
		private bool m_inUpdateGrouping;
		/// <summary>
		/// Reentrancy guard for detail-grid rebuilding.
		/// </summary>
		private bool m_inUpdateDetailGrids;

		/// <summary>
		/// Sort columns captured by the outermost BeginInit, used to restore the order if the
		/// deferred sort fails.
		/// </summary>
		private SortedColumn[] m_oldSortedColumn;

		/// <summary>
		/// Set when column positions were resequenced in batch mode without visible-index changes,
		/// so the next update resequences again.
		/// </summary>
		private bool m_columnDisplayPositionChanged;

		/// <summary>
		/// Paintable rows of this grid plus those its descendants added; the setter propagates
		/// differences to ancestors.
		/// </summary>
		private int m_paintableRowCount;

		/// <summary>
		/// Sort applied by the last ResortDataRows, or null; used to detect a pure reversal.
		/// </summary>
		private SortedColumnInfo[] m_currentSort;

		/// <summary>
		/// Build state: grouping built, detail grids built, rows sorted and groups sorted. EndInit
		/// and the update methods read these to decide what still needs to be done.
		/// </summary>
		private bool m_groupCreated;
		private bool m_detailGridCreated;
		private bool m_sortDataRowDone;
		private bool m_sortGroupDone;

		/// <summary>
		/// This grid's own splitter, never shared with a template or clone.
		/// </summary>
		private FixedColumnSplitter m_fixedColumnSplitter;

		/// <summary>
		/// GroupByRows whose templates follow column additions and removals; kept on the root for
		/// synchronized details, null when empty.
		/// </summary>
		private Xceed.Grid.Collections.RowList m_groupByRowsToNotifyOfColumnChange;
		/// <summary>
		/// Groups whose running statistics reset after group sorting; created lazily.
		/// </summary>
		private Xceed.Grid.Collections.GroupList m_groupsToNotifyOfSortChange;
		/// <summary>
		/// Hidden header rows, index 0 being TopMargin; always first in body traversal.
		/// </summary>
		private Xceed.Grid.Collections.StructuredRowList m_hiddenHeaderRows;
		/// <summary>
		/// Hidden footer rows, index 0 being BottomMargin; always last in body traversal.
		/// </summary>
		private Xceed.Grid.Collections.StructuredRowList m_hiddenFooterRows;
		/// <summary>
		/// Group levels with their cached sort direction and sorted state; shared with the root in
		/// synchronized details.
		/// </summary>
		private Xceed.Grid.Collections.GroupLevelList m_groupLevels;

		/// <summary>
		/// Owns the data rows and the binding; created in InitDetailGrid.
		/// </summary>
		private DataManager m_dataManager;


		/// <summary>
		/// Weakly held row templates that receive column changes; collected entries are skipped or
		/// pruned.
		/// </summary>
		private Xceed.Grid.Collections.StructuredWeakRefRowList m_dataRowTemplates;

		// Template versions
		private Xceed.Grid.Collections.GroupTemplateList m_groupTemplatesToUse;
		/// <summary>
		/// Working detail templates that each row's detail grids are cloned from; rebuilt by the
		/// detail-grid update.
		/// </summary>
		private Xceed.Grid.Collections.DetailGridTemplateList m_detailGridTemplatesToUse;
		#endregion

		/// <summary>
		/// Immutable pair of a column and the direction it had when BeginInit took the snapshot, so
		/// later direction changes do not alter the saved order.
		/// </summary>
		private class SortedColumn
		{
			private Column m_column;
			private SortDirection m_sortDirection;

			public SortedColumn( Column column, SortDirection sortDirection )
			{
				m_column = column;
				m_sortDirection = sortDirection;
			}

			public Column Column
			{
				get
				{
					return m_column;
				}
			}

			public SortDirection SortDirection
			{
				get
				{
					return m_sortDirection;
				}
			}
		}
	}
	#endregion

}
