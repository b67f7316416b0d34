/*
 * Implements a nested data grid that binds to a data source through a DataManager and holds
 * columns, sorted columns, group templates and nested detail-grid templates. It builds its body by
 * grouping rows, sorting them and creating child grids for each data row. Change notifications
 * from the DataManager arrive in DataManager_DataRowsChanged and DataManager_DataStructureChanged,
 * which insert, move or remove single rows in the group tree or rebuild grouping, sorting and
 * detail grids from scratch. Synchronized detail grids share their structural lists with a root
 * grid, and work done on that root is pushed to every matching instance by walking an index path
 * down from the master grid. BeginInit and EndInit defer grouping, sorting and detail-grid
 * rebuilds, recorded in the created and sort-done flags, until the outermost EndInit. Most
 * appearance and behavior settings live in a keyed property store and fall back to overridable
 * defaults.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Security.Permissions;
using Xceed.Grid.Collections;
using Xceed.Grid.Reporting;
using Xceed.Utils;
using Xceed.Utils.Data;

namespace Xceed.Grid
{
   /// <summary>
   /// A grid that owns its data binding, columns, grouping and sorting and can sit under a data row
   /// of a parent grid; the checks for MasterGrid throughout show the root grid type derives from
   /// it. It implements ISupportInitialize so that a batch of property changes triggers a single
   /// rebuild: nested BeginInit calls only raise a counter, and the deferred work runs when the
   /// matching EndInit brings it back to zero.
   /// </summary>
   [DesignerAttribute( "Xceed.Grid.Design.DetailGridDesigner,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
   [DefaultProperty( "DataSource" )]
   [DefaultEvent( "AddingDataRow" )]
   [Description( "Represents a grid that is used to display detail data in a hierarchical master/detail grid." )]
   [ToolboxItemAttribute( false )]
   public class DetailGrid : GroupBase, System.ComponentModel.ISupportInitialize
   {
      /// <summary>
      /// Each static key is a distinct object used only for its reference identity: the PropertyKey
      /// fields index values in the element's property store, and the EventKey fields index
      /// delegates in the event handler store. Sharing one key object per member across all
      /// instances keeps per-instance storage to the entries actually set.
      /// </summary>
      private static readonly object DataSourceChangedEventKey = new object();
      private static readonly object DataMemberChangedEventKey = new object();
      private static readonly object AutoCreateColumnsPropertyKey = new object();
      private static readonly object AutoCreateColumnsChangedEventKey = new object();
      private static readonly object AllowCellNavigationPropertyKey = new object();
      private static readonly object AllowCellNavigationChangedEventKey = new object();
      private static readonly object SortedColumnsChangedEventKey = new object();
      private static readonly object ShowTreeLinesPropertyKey = new object();
      private static readonly object ShowTreeLinesChangedEventKey = new object();
      private static readonly object HideSelectionPropertyKey = new object();
      private static readonly object HideSelectionChangedEventKey = new object();
      private static readonly object ErrorBackColorPropertyKey = new object();
      private static readonly object ErrorBackColorChangedEventKey = new object();
      private static readonly object ErrorForeColorPropertyKey = new object();
      private static readonly object ErrorForeColorChangedEventKey = new object();
      private static readonly object SelectionBackColorPropertyKey = new object();
      private static readonly object SelectionBackColorChangedEventKey = new object();
      private static readonly object SelectionForeColorPropertyKey = new object();
      private static readonly object SelectionForeColorChangedEventKey = new object();
      private static readonly object InactiveSelectionBackColorPropertyKey = new object();
      private static readonly object InactiveSelectionBackColorChangedEventKey = new object();
      private static readonly object InactiveSelectionForeColorPropertyKey = new object();
      private static readonly object InactiveSelectionForeColorChangedEventKey = new object();
      private static readonly object ShowUnlinkedColumnsPropertyKey = new object();
      private static readonly object ShowUnlinkedColumnsChangedEventKey = new object();
      private static readonly object SelectionVisualStylePropertyKey = new object();
      private static readonly object SelectionVisualStyleChangedEventKey = new object();
      private static readonly object InactiveSelectionVisualStylePropertyKey = new object();
      private static readonly object InactiveSelectionVisualStyleChangedEventKey = new object();
      private static readonly object ErrorVisualStylePropertyKey = new object();
      private static readonly object ErrorVisualStyleChangedEventKey = new object();
      private static readonly object AddingDataRowEventKey = new object();
      private static readonly object ColumnRemovedEventKey = new object();
      private static readonly object ColumnAddedEventKey = new object();
      private static readonly object DataBindingChangedEventKey = new object();
      private static readonly object InitializingDetailGridEventKey = new object();
      private static readonly object QueryGroupKeysEventKey = new object();
      private static readonly object SortedEventKey = new object();
      private static readonly object GroupingUpdatedEventKey = new object();
      private static readonly object InitializingNewDataRowEventKey = new object();
      private static readonly object GroupAddedEventKey = new object();
      private static readonly object LayoutSuspendedDuringBeginInitKey = new object();

      // Attributes that can be used for all type of DetailGrid.
      private Collections.ColumnList m_columns;
      /// <summary>
      /// m_columns, just above, and this ordered list of columns the rows are sorted by are swapped
      /// for the synchronization root's instances by CopyDetailGridFrom. After that swap, the owner
      /// recorded in m_columns (its ParentGrid) is the root, which is how IsSynchronizedDetail and
      /// SynchronizedRootGrid tell a synchronized instance apart.
      /// </summary>
      private Collections.SortedColumnList m_sortedColumns;
      /// <summary>
      /// Main prototype row whose cells and style are copied into new data rows. InitDetailGrid
      /// adds it as the first entry of m_dataRowTemplates, so it must be assigned before
      /// InitDetailGrid runs.
      /// </summary>
      private DataRow m_dataRowTemplate;
      /// <summary>
      /// Detail-grid templates as defined by the user. They are never attached under data rows
      /// themselves; UpdateDetailGrids clones them into m_detailGridTemplatesToUse, and those
      /// clones produce the per-row instances.
      /// </summary>
      private Collections.DetailGridTemplateList m_detailGridTemplates;
      /// <summary>
      /// Group templates as defined by the user. Each rebuild of the grouping clones them into
      /// m_groupTemplatesToUse, so editing a template takes effect only on the next UpdateGrouping.
      /// </summary>
      private Collections.GroupTemplateList m_groupTemplates;

      /// <summary>
      /// Styles applied to data rows. InitDetailGrid hooks their StyleChanged event so that any
      /// change repaints the whole control.
      /// </summary>
      private Collections.VisualGridElementStyleList m_dataRowTemplateStyles;

      /// <summary>
      /// Nesting depth of BeginInit calls; zero means the grid is not in batch initialization. Only
      /// the first BeginInit and the EndInit that brings the depth back to zero do any work.
      /// </summary>
      private int m_batchInitialisationCount;

      /// <summary>
      /// True while UpdateGroupingOfMySelfAndSyncronizedChild rebuilds the group tree. While it is
      /// set, DataManager_DataRowsChanged ignores notifications and CreateGroups appends new groups
      /// unsorted, leaving the sorting to the single pass that follows. A second grouping update
      /// started while it is set throws.
      /// </summary>
      private bool m_inUpdateGrouping = false;
      /// <summary>
      /// True while detail grids are being rebuilt. A second rebuild started while it is set
      /// throws, and EndInit does not start one.
      /// </summary>
      private bool m_inUpdateDetailGrids = false;

      /// <summary>
      /// Key of a flag that is set only while a template grid is being bound to a sample row's
      /// field value. While the flag is up, AddColumnToRows and RemoveColumnFromRows do not push
      /// column changes down to synchronized instances.
      /// </summary>
      private static readonly object DuringTemplateInitializationPropertyKey = new object();

      // For a synchronized detail grids
      private DetailGrid.SortedColumn[] m_oldSortedColumn;
      /// <summary>
      /// Set when a column's display position changes during batch initialization. EndInit,
      /// UpdateGrouping and UpdateDetailGrids then resequence the positions once and clear it.
      /// m_oldSortedColumn, above, is the snapshot of sorted columns taken by the first BeginInit,
      /// which EndInit restores if sorting fails.
      /// </summary>
      private bool m_columnDisplayPositionChanged;

      // "Adjusted" attributes that can be / are adjusted, that shouldn't be copied when cloning a DetailGrid
      private int m_paintableRowCount;
            
      // Temporary values storage   
      private SortedColumnInfo[] m_currentSort;
      /// <summary>
      /// True once the group tree matches the current templates; false means a rebuild is pending
      /// (for example one that was deferred during batch initialization). m_currentSort, above,
      /// caches the last applied sort so that ResortDataRows can reverse the lists instead of
      /// sorting them again.
      /// </summary>
      private bool m_groupCreated;
      /// <summary>
      /// True once the in-use detail templates and the per-row detail grids reflect the templates.
      /// UpdateSynchronizedRootDetailGrids does nothing while it is true.
      /// </summary>
      private bool m_detailGridCreated;
      /// <summary>
      /// False when data rows must still be sorted, for example after a row was appended unsorted
      /// during batch initialization; EndInit checks it.
      /// </summary>
      private bool m_sortDataRowDone;
      /// <summary>
      /// False when at least one group level must still be sorted; EndInit checks it before sorting
      /// the data rows.
      /// </summary>
      private bool m_sortGroupDone;
      /// <summary>
      /// Splitter between fixed and scrolling columns. It is created or cloned per grid and
      /// reparented to this grid, never shared between grids.
      /// </summary>
      private FixedColumnSplitter m_fixedColumnSplitter;
      /// <summary>
      /// Group-by rows whose group templates need a cell added or removed whenever a column is
      /// added or removed. The list is created on first registration and set back to null when it
      /// becomes empty, so null means there are none.
      /// </summary>
      private Collections.RowList m_groupByRowsToNotifyOfColumnChange;
      /// <summary>
      /// Groups whose running statistics ResortGroups resets after group lists are reordered. The
      /// list is created on first use and is purged at the start of every grouping rebuild.
      /// </summary>
      private Collections.GroupList m_groupsToNotifyOfSortChange;
      /// <summary>
      /// Rows traversed before the base lists; the top margin is added first, so index 0 is what
      /// TopMargin returns.
      /// </summary>
      private Collections.StructuredRowList m_hiddenHeaderRows;
      /// <summary>
      /// Rows traversed after the base lists; the bottom margin is at index 0, which BottomMargin
      /// returns.
      /// </summary>
      private Collections.StructuredRowList m_hiddenFooterRows;
      /// <summary>
      /// One level per group template, carrying that level's sort direction and a sorted flag
      /// tracked per grid. Synchronized instances share the root's list.
      /// </summary>
      private GroupLevelList m_groupLevels;

      /// <summary>
      /// Owns the binding and the data rows. It is created per instance by InitDetailGrid and never
      /// shared, even between synchronized grids.
      /// </summary>
      private DataManager m_dataManager;
      /// <summary>
      /// All template rows of this grid held through weak references, starting with
      /// m_dataRowTemplate. Alternate template rows are added by the DataRowTemplate setter and by
      /// DetachFromTemplate. Column additions and removals are applied to every DataRow entry.
      /// </summary>
      private Collections.StructuredWeakRefRowList m_dataRowTemplates;
      /// <summary>
      /// Clones of m_groupTemplates that the current group tree was built from; CreateGroups and
      /// CalculateGroupKey read the clone at each level index.
      /// </summary>
      private Collections.GroupTemplateList m_groupTemplatesToUse;
      /// <summary>
      /// Clones of the detail-grid templates that CreateDetailGrids instantiates for each row. In a
      /// synchronized hierarchy these clones are the synchronization roots.
      /// </summary>
      private Collections.DetailGridTemplateList m_detailGridTemplatesToUse;

      /// <summary>
      /// Rebuilds a synchronized root's in-use detail templates from its own templates, recursing
      /// into each clone so the whole nested template tree is refreshed. Each clone is made without
      /// a synchronization root and detached from its template with events copied. The work runs
      /// only while m_detailGridCreated is false and then sets it, so repeated calls stay cheap
      /// until something clears the flag. Example: a root with templates A and B, where A holds
      /// template C, ends with clones A' and B' in its list and a clone of C in the list of A'.
      /// </summary>
      static void UpdateSynchronizedRootDetailGrids( DetailGrid detailGrid )
      {
         if( !detailGrid.m_detailGridCreated )
         {
            detailGrid.m_detailGridTemplatesToUse.Clear();

            int count = detailGrid.m_detailGridTemplates.Count;
            for( int i = 0; i < count; i++ )
            {
               DetailGrid template = detailGrid.m_detailGridTemplates[ i ];
               DetailGrid clone = template.CreateInstance( null );
               clone.DetachFromTemplate( template, true, null, false );
               detailGrid.m_detailGridTemplatesToUse.Add( clone );

               // A new clone's m_detailGridCreated starts false, since neither the constructor nor
               // CopyDetailGridFrom sets it, so the recursion always builds the clone's list.
               UpdateSynchronizedRootDetailGrids( clone );
            }

            detailGrid.m_detailGridCreated = true;
         }
      }

      /// <summary>
      /// Creates a standalone grid that does not follow the currency manager position, with a
      /// default side margin, new spacer rows for the top and bottom margins, and a new splitter.
      /// </summary>
      public DetailGrid() : this( false, new DetailGridMargin(), new SpacerRow(), new SpacerRow(), new FixedColumnSplitter() )
      {
      }

      /// <summary>
      /// Lets the caller supply the margins and uses a new splitter.
      /// </summary>
      public DetailGrid( GroupMargin sideMargin, SpacerRow topMargin, SpacerRow bottomMargin ) : this( false, sideMargin, topMargin, bottomMargin, new FixedColumnSplitter() )
      {
      }

      /// <summary>
      /// Lets the caller supply the margins and the splitter; currency position following stays
      /// off.
      /// </summary>
      public DetailGrid( GroupMargin sideMargin, SpacerRow topMargin, SpacerRow bottomMargin, FixedColumnSplitter fixedColumnSplitter ) : this( false, sideMargin, topMargin, bottomMargin, fixedColumnSplitter )
      {
      }

      /// <summary>
      /// Main constructor. The null checks run after the base constructor but before any of this
      /// grid's own state is built. The order of the steps below matters: the template row and its
      /// style list must exist before InitDetailGrid, which registers the row and hooks the styles,
      /// and the hidden header and footer lists are created inside InitDetailGrid, so the margins
      /// can only be added after it.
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

         // The splitter is reparented before anything else uses it.
         m_fixedColumnSplitter = fixedColumnSplitter;
         m_fixedColumnSplitter.SetParentGrid( this );

         m_dataRowTemplate = new DataRow();
         m_dataRowTemplateStyles = new Collections.VisualGridElementStyleList();

         m_sortedColumns = new Collections.SortedColumnList( this );
         m_columns = new Collections.ColumnList( this );

         m_groupTemplates = new Collections.GroupTemplateList( this, true );
         m_detailGridTemplates = new Collections.DetailGridTemplateList( this );

         m_groupLevels = new GroupLevelList();

         // Creates the data manager, the hidden lists, the in-use template lists and the weak
         // template row list.
         InitDetailGrid( followCurrencyManagerPosition );

         // Top and bottom margins are part of the hidden header and footer lists.
         m_hiddenHeaderRows.Add( topMargin );
         m_hiddenFooterRows.Add( bottomMargin );
      }

      /// <summary>
      /// Cloning constructor reached through CreateInstance. The base copies the group-level state,
      /// then CopyDetailGridFrom builds this grid's own parts, sharing structural lists with
      /// synchronizationRoot when that argument is not null.
      /// </summary>
      protected DetailGrid( DetailGrid template, DetailGrid synchronizationRoot )
         : base( template )
      {
         this.CopyDetailGridFrom( template, synchronizationRoot );
      }
            
      /// <summary>
      /// Only the base constructor runs; every field of this class keeps its default, so m_columns
      /// is null and IsSynchronizedDetail reports false until the grid is filled in.
      /// </summary>
      internal DetailGrid( bool minimumContentForMasterGridClonning )
         : base( minimumContentForMasterGridClonning )
      {
      }

      /// <summary>
      /// Copies a template's structure into this grid: the splitter, the template row and its
      /// styles, the hidden header and footer rows, then either the synchronization root's shared
      /// lists or deep copies of the template's lists, and finally the data binding. A template
      /// still in batch initialization is rejected with InvalidOperationException, so a template
      /// whose deferred rebuilds have not run is never copied.
      /// </summary>
      internal void CopyDetailGridFrom( DetailGrid template, DetailGrid synchronizationRoot )
      {
         if( template.InBatchInitialization == true )
            throw new InvalidOperationException( "An attempt was made to build a detail grid while the template is in batch initialization." );

         // The cloned splitter is reparented so it refers to this grid and not to the template.
         m_fixedColumnSplitter = template.m_fixedColumnSplitter.CreateInstance();
         m_fixedColumnSplitter.SetParentGrid( this );

         // Create an instance (clone) of the data row and its styles.
         // Since these methods forwards to (possibly) an Xceed specific Framework
         // implementation (ForeColor, BackColor, etc), is very important that the style clone methods must account to it.
         template.m_dataRowTemplates.RemoveDeadWeakReferences();

         // The cloned template row is reparented before InitDetailGrid registers it as the first
         // entry of m_dataRowTemplates.
         m_dataRowTemplate = ( DataRow )template.m_dataRowTemplate.CreateInstance();
         m_dataRowTemplate.SetParentGrid( this );
         // A new style list is built from the template's list rather than taking the template's
         // instance.
         m_dataRowTemplateStyles = new Collections.VisualGridElementStyleList( template.m_dataRowTemplateStyles );

         // Uses the template's currency-following setting. This call creates the hidden lists that
         // the copy loops below fill, so it must come before them.
         this.InitDetailGrid( template.DataManager.FollowCurrencyManagerPosition );

         // Copy the hiddenHeader and hiddenFooter list.
         Collections.RowList otherList = template.m_hiddenHeaderRows;
         // Hidden rows are cloned in order, so the top and bottom margins stay at index 0 of their
         // lists.
         int count = otherList.Count;

         for( int i = 0; i < count; i++ )
            m_hiddenHeaderRows.InternalAdd( otherList[ i ].CreateInstance() );

         otherList = template.m_hiddenFooterRows;
         count = otherList.Count;

         for( int i = 0; i < count; i++ )
            m_hiddenFooterRows.InternalAdd( otherList[ i ].CreateInstance() );

         // Synchronized copy: the columns, sorted columns, group templates, group levels and
         // detail-grid templates are shared by reference, so a change made on the root applies to
         // every instance. Because m_columns now belongs to another grid, IsSynchronizedDetail
         // becomes true for this one.
         if( synchronizationRoot != null )
         {
            m_columns = synchronizationRoot.m_columns;
            m_sortedColumns = synchronizationRoot.m_sortedColumns;
            m_groupTemplates = synchronizationRoot.m_groupTemplates;
            m_groupLevels = synchronizationRoot.m_groupLevels;
            m_detailGridTemplates = synchronizationRoot.m_detailGridTemplates;

            // When the template is tied to a different root than synchronizationRoot, its rows'
            // cells do not point at the shared columns, so the cells of this grid's rows are
            // reassigned to the shared column array.
            if( synchronizationRoot != template.SynchronizedRootGrid )
            {
               // Add the template columns to the rows of this detail grid
               int columnCount = m_columns.Count;

               if( columnCount > 0 )
               {
                  Column[] columns = new Column[ columnCount ];
                  m_columns.CopyTo( columns, 0 );

                  this.AssignNewColumnOnCellsOfRows( columns );
               }
            }

            // Group-by rows registered on this grid while it was being built are handed over to
            // the root, which keeps the notification list for all synchronized instances; the
            // local list is then dropped.
            if( m_groupByRowsToNotifyOfColumnChange != null )
            {
               int groupByRowCount = m_groupByRowsToNotifyOfColumnChange.Count;

               for( int i = 0; i < groupByRowCount; i++ )
                  synchronizationRoot.AddGroupByRowsToNotifyOfColumnChange( ( GroupByRow )m_groupByRowsToNotifyOfColumnChange[ i ] );

               m_groupByRowsToNotifyOfColumnChange = null;
            }
         }
         else
         {
            // Unsynchronized copy: new lists owned by this grid, so SynchronizedRootGrid is the
            // grid itself.
            m_columns = new Collections.ColumnList( this );
            m_sortedColumns = new Collections.SortedColumnList( this );

            m_groupTemplates = new Collections.GroupTemplateList( this, true );
            m_groupLevels = new GroupLevelList();

            m_detailGridTemplates = new Collections.DetailGridTemplateList( this );

            // Recreate DataRowTemplate
            // (Rebuild this  DetailGrid columns)
            Collections.ColumnList columns = template.m_columns;
            int columnCount = columns.Count;

            Column[] newColumns = new Column[ columnCount ];

            // Columns are cloned in order and added without inserting cells, because the cells
            // that the rows already carry are reassigned to these clones by
            // AssignNewColumnOnCellsOfRows further down.
            if( columnCount > 0 )
            {
               for( int i = 0; i < columnCount; i++ )
                  newColumns[ i ] = columns[ i ].CreateInstance();

               m_columns.AddColumnsWitoutInsertingCellInRows( newColumns );
            }

            // Recreate group templates.
            Collections.GroupList groupTemplatesToCopy = template.m_groupTemplates;
            int groupTemplateCount = groupTemplatesToCopy.Count;

            // Each group template is cloned, added and then detached from its original with events
            // copied.
            for( int i = 0; i < groupTemplateCount; i++ )
            {
               Group templateToCopy = groupTemplatesToCopy[ i ];
               Group clonedTemplate = templateToCopy.CreateInstance();

               m_groupTemplates.InternalAdd( clonedTemplate );
               clonedTemplate.DetachFromTemplate( templateToCopy, true, null, false );
            }

            Collections.DetailGridTemplateList detailGridTemplatesToCopy = template.m_detailGridTemplates;
            int detailGridTemplateCount = detailGridTemplatesToCopy.Count;

            // Nested detail-grid templates are cloned without a synchronization root, so each copy
            // owns its own lists.
            for( int i = 0; i < detailGridTemplateCount; i++ )
            {
               DetailGrid templateToCopy = detailGridTemplatesToCopy[ i ];
               DetailGrid clonedTemplate = templateToCopy.CreateInstance( null );

               m_detailGridTemplates.InternalAdd( clonedTemplate );

               clonedTemplate.DetachFromTemplate( templateToCopy, true, null, false );
            }

            // Only when there are columns are the cells rebound and the sort rebuilt. Sorted
            // columns are matched by index into the new column list, so the copy sorts by its own
            // column objects in the same order. Example: a template sorted by its columns at index
            // 3 and then 0 gives this grid a sort on its own columns 3 and then 0.
            if( columnCount > 0 )
            {
               // Fix the columns for the dataRows
               this.AssignNewColumnOnCellsOfRows( newColumns );

               // Recreate sorted column index using this datagrid column.
               Collections.SortedColumnList sortedColumnToCopy = template.m_sortedColumns;
               int sortedColumnCount = sortedColumnToCopy.Count;

               // AddWithoutEvent keeps SortedColumnsChanged from being raised while the copy is
               // being built.
               for( int i = 0; i < sortedColumnCount; i++ )
                  m_sortedColumns.AddWithoutEvent( m_columns[ sortedColumnToCopy[ i ].Index ] );
            }
         }


         // Recreate cells of DataRowTemplate
         // From the other DataRow template
         m_dataRowTemplate.DetachFromTemplate( template.m_dataRowTemplate, true, null, false );

         // Copy the data binding
         m_dataManager.SetDataBindingWithoutRaisingEvent( template.m_dataManager.DataSource, template.m_dataManager.DataMember );
      }

      /// <summary>
      /// Copies values from origin into this already-built clone; the permission attribute makes
      /// deriving classes subject to an inheritance demand for the listed strong-name key. When
      /// clonedTemplateList is supplied, it also records, for every template row of origin, the
      /// matching row of this grid, each non-null cell and the row selector, so that later cloning
      /// steps can translate references to template elements. Hidden rows and, for grids that own
      /// their columns, the columns are detached pairwise by index, so this grid must already hold
      /// at least as many of each as origin.
      /// </summary>
      [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "" 
         + "00240000048000009400000006020000002400005253413100"
         + "0400000100010071E9D3E8FB4B521B04EA8F76D94C5FE65779"
         + "3FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD9"
         + "79E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555"
         + "F740961A969E5E411CA4567C73B471F32815041356C9A10630"
         + "9D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7"
         + "205DFD03D43B109583C2" )]
      internal override void DetachFromTemplate( GridElementBase origin, bool copyEvents, Hashtable clonedTemplateList, bool cloningTemplate )
      {
         base.DetachFromTemplate( origin, copyEvents, clonedTemplateList, cloningTemplate );

         DetailGrid originalDetailGrid = ( DetailGrid )origin;

         // The splitter takes origin's splitter settings.
         m_fixedColumnSplitter.DetachFromTemplate( originalDetailGrid.m_fixedColumnSplitter, copyEvents, clonedTemplateList, cloningTemplate );

         if( clonedTemplateList != null )
         {
            // Create a clone of the datarows so the underlying cells and styles are cloned
            Collections.StructuredWeakRefRowList originalDataRowTemplates = originalDetailGrid.m_dataRowTemplates;
            int rowCount = originalDataRowTemplates.Count;

            for( int i = 0; i < rowCount; i++ )
            {
               // Entries that do not cast to DataRow are skipped.
               DataRow originalDataRow = originalDataRowTemplates[ i ] as DataRow;

               if( originalDataRow != null )
               {
                  DataRow clonedDataRow;

                  // Origin's main template row maps to this grid's existing template row; every
                  // other template row gets a new clone, which is also added to this grid's
                  // template list.
                  if( originalDataRow == originalDetailGrid.m_dataRowTemplate )
                  {
                     // The datarow for this detail grid
                     clonedDataRow = this.m_dataRowTemplate;
                  }
                  else
                  {
                     // The alternated datarows for this detail grid
                     clonedDataRow = ( DataRow )originalDataRowTemplates[ i ].CreateInstance();
                     this.m_dataRowTemplates.Add( clonedDataRow );
                  }

                  clonedTemplateList.Add( originalDataRow, clonedDataRow );

                  Collections.CellList originalCellList = originalDataRow.Cells;
                  Collections.CellList clonedCellList = clonedDataRow.Cells;
                  int cellCount = originalCellList.Count;

                  // Cells are paired by position, so the clone must have at least as many cells as
                  // the original; only non-null original cells are recorded.
                  for( int cellIndex = 0; cellIndex < cellCount; cellIndex++ )
                  {
                     Cell originalCell = originalCellList[ cellIndex ];
                     Cell clonedCell = clonedCellList[ cellIndex ];

                     if( originalCell != null )
                     {
                        clonedTemplateList.Add( originalCellList[ cellIndex ], clonedCellList[ cellIndex ] );
                     }
                  }

                  // Add the row selector for this detail grid
                  clonedTemplateList.Add( originalDataRow.RowSelector, clonedDataRow.RowSelector );
               }
            }
         }

         // Hidden header rows are detached pairwise by position, and the hidden footer rows below
         // in the same way.
         Collections.RowList originalList = originalDetailGrid.m_hiddenHeaderRows;
         int count = originalList.Count;

         for( int i = 0; i < count; i++ )
            m_hiddenHeaderRows[ i ].DetachFromTemplate( originalList[ i ], copyEvents, clonedTemplateList, cloningTemplate );

         originalList = originalDetailGrid.m_hiddenFooterRows;
         count = originalList.Count;

         for( int i = 0; i < count; i++ )
            m_hiddenFooterRows[ i ].DetachFromTemplate( originalList[ i ], copyEvents, clonedTemplateList, cloningTemplate );

         // Synchronized instances use their root's columns, so only a grid that owns its columns
         // detaches them from origin's.
         if( (this.IsSynchronizedDetail == false) )
         {
            // Detach the columns of this detail grid from the original columns
            Collections.ColumnList columns = originalDetailGrid.m_columns;
            int columnCount = columns.Count;

            if( columnCount > 0 )
            {
               for( int i = 0; i < columnCount; i++ )
                  m_columns[ i ].DetachFromTemplate( columns[ i ], copyEvents, clonedTemplateList, cloningTemplate );
            }
         }
      }

      /// <summary>
      /// Creates the parts that are per instance and never shared between synchronized grids: the
      /// data manager, the hidden header and footer lists, the in-use template lists, and the weak
      /// template row list seeded with m_dataRowTemplate. m_dataRowTemplate and
      /// m_dataRowTemplateStyles must already be set, because both are used here.
      /// </summary>
      private void InitDetailGrid( bool followCurrencyManagerPosition )
      {
         m_dataManager = new DataManager( this, followCurrencyManagerPosition );

         m_hiddenHeaderRows = new Collections.StructuredRowList( StructuredListType.HiddenHeader, this );
         m_hiddenFooterRows = new Collections.StructuredRowList( StructuredListType.HiddenFooter, this );

         m_groupTemplatesToUse = new Collections.GroupTemplateList( this, false );
         m_detailGridTemplatesToUse = new Collections.DetailGridTemplateList( this );

         m_dataRowTemplates = new Collections.StructuredWeakRefRowList( StructuredListType.Template, this );
         m_dataRowTemplates.Add( m_dataRowTemplate );

         // Any style change repaints the control.
         m_dataRowTemplateStyles.StyleChanged += new EventHandler( this.m_dataRowTemplateStyles_StyleChanged );
      }

      #region Public Members

      /// <summary>
      /// Reading returns the data manager's source. Setting rebinds with the current DataMember and
      /// then raises DataBindingChanged followed by DataSourceChanged; both events fire even when
      /// the assigned value equals the current one, since there is no equality check.
      /// </summary>
      [DefaultValue( null )]
      [Category( "Data" )]
      [Description( "The data source used to populate the grid." )]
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

      /// <summary>
      /// Handlers are kept in the element's handler store under the static key rather than in a
      /// delegate field, so an event without subscribers costs no storage.
      /// </summary>
      [Category( "Property Changed" )]
      [Description( "Raised when the value of the DataSource property is changed." )]
      public event EventHandler DataSourceChanged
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

      protected virtual void OnDataSourceChanged( EventArgs e )
      {
         this.RaiseEvent( DataSourceChangedEventKey, e );
      }

      /// <summary>
      /// Setting rebinds with the current DataSource and raises DataBindingChanged and then
      /// DataMemberChanged, again without an equality check.
      /// </summary>
      [DefaultValue( "" )]
      [Editor( "System.Windows.Forms.Design.DataMemberListEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof( UITypeEditor ) )]
      [Category( "Data" )]
      [Description( "The specific table in the data source." )]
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

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the DataMember property is changed." )]
      public event EventHandler DataMemberChanged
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

      protected virtual void OnDataMemberChanged( EventArgs e )
      {
         this.RaiseEvent( DataMemberChangedEventKey, e );
      }

      /// <summary>
      /// Reads the stored value or, when none is stored, DefaultAutoCreateColumns. Setting a value
      /// that is already stored explicitly does nothing; setting a value equal to the default while
      /// nothing is stored still stores it, so ShouldSerializeAutoCreateColumns becomes true.
      /// </summary>
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public bool AutoCreateColumns
      {
         get
         {
            object value = this.GetPropertyValue( AutoCreateColumnsPropertyKey );

            if( value != GridElementBase.PropertyNotSetObject )
               return ( bool )value;
            else
               return this.DefaultAutoCreateColumns;
         }
         set
         {
            if( this.IsPropertyDefined( AutoCreateColumnsPropertyKey ) == true 
               && value.Equals( this.GetPropertyValue( AutoCreateColumnsPropertyKey ) ) == true )
               return;

            this.SetPropertyValue( AutoCreateColumnsPropertyKey, value );

            this.OnAutoCreateColumnsChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// AddDataBoundColumns reads this through AutoCreateColumns to decide whether a source field
      /// that has no matching column gets a new DataBoundColumn.
      /// </summary>
      protected internal virtual bool DefaultAutoCreateColumns
      {
         get
         {
            return true;
         }
      }

      /// <summary>
      /// Does nothing, and raises no event, when no value is stored. After removal, if the default
      /// that now applies is false, a current cell that belongs to this grid is cleared on the root
      /// grid.
      /// </summary>
      public void ResetAutoCreateColumns()
      {
         if( this.IsPropertyDefined( AutoCreateColumnsPropertyKey ) == false )
            return;

         this.RemovePropertyValue( AutoCreateColumnsPropertyKey );

         if(this.DefaultAutoCreateColumns == false)
         {
            GridControl grid = this.GridControl;

            if(grid != null)
            {
               Cell cell = grid.CurrentCell;

               if( (cell != null)
                  && (cell.ParentGrid == this) )
               {
                  grid.RootGrid.SetCurrentCell( null, true );
               }
            }
         }

         this.OnAutoCreateColumnsChanged( EventArgs.Empty );
      }

      /// <summary>
      /// Lets designer serialization write the value only when one was set explicitly.
      /// </summary>
      internal bool ShouldSerializeAutoCreateColumns()
      {
         return this.IsPropertyDefined( AutoCreateColumnsPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the AutoCreateColumns property is changed." )]
      public event EventHandler AutoCreateColumnsChanged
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

      /// <summary>
      /// Turning navigation off clears the current cell when it lies in this grid, so no cell of
      /// the grid stays current; turning it on leaves the current cell alone.
      /// </summary>
      [Category( "Behavior" )]
      [Description( "Indicates if it is possible to navigate to each cell in the grid." )]
      public bool AllowCellNavigation
      {
         get
         {
            object value = this.GetPropertyValue( AllowCellNavigationPropertyKey );

            if( value != GridElementBase.PropertyNotSetObject )
               return ( bool )value;
            else
               return this.DefaultAllowCellNavigation;
         }
         set
         {
            if( this.IsPropertyDefined( AllowCellNavigationPropertyKey ) == true 
               && value.Equals( this.GetPropertyValue( AllowCellNavigationPropertyKey ) ) == true )
               return;

            this.SetPropertyValue( AllowCellNavigationPropertyKey, value );

            if( value == false )
            {
               GridControl grid = this.GridControl;

               if(grid != null)
               {
                  Cell cell = grid.CurrentCell;

                  if( (cell != null)
                     && (cell.ParentGrid == this) )
                  {
                     grid.RootGrid.SetCurrentCell( null, true );
                  }
               }
            }

            this.OnAllowCellNavigationChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// Subclasses can override the default; ResetAllowCellNavigation clears the current cell when
      /// the overridden default is false.
      /// </summary>
      protected internal virtual bool DefaultAllowCellNavigation
      {
         get
         {
            return true;
         }
      }

      /// <summary>
      /// Does nothing unless a value is stored; the change event is raised after any clearing of
      /// the current cell.
      /// </summary>
      public void ResetAllowCellNavigation()
      {
         if( this.IsPropertyDefined( AllowCellNavigationPropertyKey ) == false )
            return;

         this.RemovePropertyValue( AllowCellNavigationPropertyKey );

         // The current cell can become invalid if the DefaultValue of 
         // AllowCellNavigation is false.
         if( this.DefaultAllowCellNavigation == false )
         {
            GridControl grid = this.GridControl;

            if(grid != null)
            {
               Cell cell = grid.CurrentCell;

               if( (cell != null)
                  && (cell.ParentGrid == this) )
               {
                  grid.RootGrid.SetCurrentCell( null, true );
               }
            }
         }

         this.OnAllowCellNavigationChanged( EventArgs.Empty );
      }

      internal bool ShouldSerializeAllowCellNavigation()
      {
         return this.IsPropertyDefined( AllowCellNavigationPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the AllowCellNavigation property is changed." )]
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


      /// <summary>
      /// Reading this can populate rows: while the grid is collapsed and bound and its rows have
      /// not been created yet, the getter asks the data manager to create them, so outside callers
      /// see filled rows. The list reference is taken before that creation runs.
      /// </summary>
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      public Collections.DataRowList DataRows
      {
         get
         {
            Collections.DataRowList dataRows = this.GetDataRowsCore();

            if( this.ShouldDelayBoundDataRowCreation == true )
               m_dataManager.CreateDataRows( true );

            return dataRows;
         }
      }

      /// <summary>
      /// Returns the rows without triggering delayed creation, for internal callers that must not
      /// fill a collapsed grid.
      /// </summary>
      internal Collections.DataRowList GetDataRowsCore()
      {
         return m_dataManager.DataRows;
      }

      /// <summary>
      /// For a synchronized instance this is the root's shared list, so changes made through it
      /// affect every instance.
      /// </summary>
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      public Collections.ColumnList Columns
      {
         get
         {
            return m_columns;
         }
      }

      /// <summary>
      /// Shared with the root in the same way as Columns.
      /// </summary>
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      public Collections.SortedColumnList SortedColumns
      {
         get
         {
            return m_sortedColumns;
         }
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the SortedColumns property is changed." )]
      public event EventHandler SortedColumnsChanged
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

      protected virtual void OnSortedColumnsChanged( EventArgs e )
      {
         this.RaiseEvent( SortedColumnsChangedEventKey, e );
      }

      /// <summary>
      /// Lets the collection classes raise SortedColumnsChanged through the protected virtual
      /// method.
      /// </summary>
      internal void InvokeOnSortedColumnsChanged( EventArgs e )
      {
         this.OnSortedColumnsChanged( e );
      }

      /// <summary>
      /// Assigning the same instance does nothing. A new row becomes the main template and is added
      /// to m_dataRowTemplates if it is not already listed; the previous main row stays in that
      /// list as an alternate template. No event is raised.
      /// </summary>
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
      public DataRow DataRowTemplate
      {
         get
         {
            return m_dataRowTemplate;
         }
         set
         {
            if( m_dataRowTemplate == value )
               return;

            m_dataRowTemplate = value;

            // Check if the item already exist, then don't add it.
            if( m_dataRowTemplates.Contains( value ) == false )
               m_dataRowTemplates.InternalAdd( m_dataRowTemplate );
         }
      }

      /// <summary>
      /// Edits to this list take effect on UpdateDetailGrids, which clones the templates into the
      /// in-use list and creates instances for each row.
      /// </summary>
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      public Xceed.Grid.Collections.DetailGridList DetailGridTemplates
      {
         get
         {
            return m_detailGridTemplates;
         }
      }

      /// <summary>
      /// Changing the value repaints the whole control, since tree lines connect this grid to its
      /// parent rows.
      /// </summary>
      [Category( "Appearance" )]
      [Description( "Indicates if the tree lines that link detail grids to their parent grid should be visible." )]
      [ApplyToDesigner( true )]
      public bool ShowTreeLines
      {
         get
         {
            object value = this.GetPropertyValue( ShowTreeLinesPropertyKey );

            if( value != GridElementBase.PropertyNotSetObject )
               return ( bool )value;
            else
               return this.DefaultShowTreeLines;
         }
         set
         {
            if( this.IsPropertyDefined( ShowTreeLinesPropertyKey ) == true 
               && value.Equals( this.GetPropertyValue( ShowTreeLinesPropertyKey ) ) == true )
               return;

            this.SetPropertyValue( ShowTreeLinesPropertyKey, value );

            this.Invalidate();

            this.OnShowTreeLinesChanged( EventArgs.Empty );
         }
      }

      protected internal virtual bool DefaultShowTreeLines
      {
         get
         {
            return true;
         }
      }

      public void ResetShowTreeLines()
      {
         if( this.IsPropertyDefined( ShowTreeLinesPropertyKey ) == false )
            return;

         this.RemovePropertyValue( ShowTreeLinesPropertyKey );

         this.Invalidate();

         this.OnShowTreeLinesChanged( EventArgs.Empty );
      }

      internal bool ShouldSerializeShowTreeLines()
      {
         return this.IsPropertyDefined( ShowTreeLinesPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the ShowTreeLines property is changed." )]
      public event EventHandler ShowTreeLinesChanged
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

      /// <summary>
      /// Template edits are picked up on the next UpdateGrouping, which clones the templates into
      /// the in-use list.
      /// </summary>
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      public Xceed.Grid.Collections.GroupList GroupTemplates
      {
         get
         {
            return m_groupTemplates;
         }
      }

      /// <summary>
      /// Read-only; the splitter instance belongs to this grid for its whole life.
      /// </summary>
      [Category( "Appearance" )]
      [Description( "The grid's fixed column splitter." )]
      [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )] // Needed to remove the [+] expend button in PropertyGrid
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      [MergableProperty( false )]
      public Xceed.Grid.FixedColumnSplitter FixedColumnSplitter
      {
         get
         {
            return m_fixedColumnSplitter;
         }
      }

      /// <summary>
      /// First hidden header row cast to SpacerRow; it is null if the first hidden header row is
      /// not a SpacerRow.
      /// </summary>
      [Category( "Appearance" )]
      [Description( "The top margin of the detail grid." )]
      [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )] // Needed to remove the [+] expend button in PropertyGrid
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      [MergableProperty( false )]
      public SpacerRow TopMargin
      {
         get
         {
            return m_hiddenHeaderRows[ 0 ] as SpacerRow;
         }
      }

      /// <summary>
      /// First hidden footer row cast to SpacerRow; it is null if the first hidden footer row is
      /// not a SpacerRow.
      /// </summary>
      [Category( "Appearance" )]
      [Description( "The bottom margin of the detail grid." )]
      [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )] // Needed to remove the [+] expend button in PropertyGrid
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      [MergableProperty( false )]
      public SpacerRow BottomMargin
      {
         get
         {
            return m_hiddenFooterRows[ 0 ] as SpacerRow;
         }
      }
            
      /// <summary>
      /// Follows the stored-value pattern used by AutoCreateColumns and repaints on change, since
      /// selected rows are drawn differently.
      /// </summary>
      [Category( "Behavior" )]
      [Description( "Indicates whether the selected item in the grid remains highlighted when the grid loses focus." )]
      public bool HideSelection
      {
         get
         {
            object value = this.GetPropertyValue( HideSelectionPropertyKey );

            if( value != GridElementBase.PropertyNotSetObject )
               return ( bool )value;
            else
               return this.DefaultHideSelection;
         }
         set
         {
            if( this.IsPropertyDefined( HideSelectionPropertyKey ) == true 
               && value.Equals( this.GetPropertyValue( HideSelectionPropertyKey ) ) == true )
               return;

            this.SetPropertyValue( HideSelectionPropertyKey, value );

            this.Invalidate();

            this.OnHideSelectionChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// False by default: the selection stays highlighted when focus leaves the grid.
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
         if( this.IsPropertyDefined( HideSelectionPropertyKey ) == false )
            return;

         this.RemovePropertyValue( HideSelectionPropertyKey );

         this.Invalidate();

         this.OnHideSelectionChanged( EventArgs.Empty );
      }

      internal bool ShouldSerializeHideSelection()
      {
         return this.IsPropertyDefined( HideSelectionPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the HideSelection property is changed." )]
      public event EventHandler HideSelectionChanged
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

      /// <summary>
      /// Assigning Color.Empty resets the property instead of storing it, so the value read back is
      /// never empty; with nothing stored, DefaultErrorBackColor (red) applies.
      /// </summary>
      [Category( "Appearance" )]
      [Description( "The background color that is used when an error occurs in the grid." )]
      public Color ErrorBackColor
      {
         get
         {
            object value = this.GetPropertyValue( ErrorBackColorPropertyKey );

            if( value != GridElementBase.PropertyNotSetObject )
               return ( Color )value;
            else
               return this.DefaultErrorBackColor;
         }
         set
         {
            if( value.IsEmpty )
            {
               this.ResetErrorBackColor();
               return;
            }

            if( this.IsPropertyDefined( ErrorBackColorPropertyKey ) == true 
               && value.Equals( this.GetPropertyValue( ErrorBackColorPropertyKey ) ) == true )
               return;

            this.SetPropertyValue( ErrorBackColorPropertyKey, value );

            this.Invalidate();

            this.OnErrorBackColorChanged( EventArgs.Empty );
         }
      }

      protected internal virtual Color DefaultErrorBackColor
      {
         get
         {
            return Color.Red;
         }
      }

      /// <summary>
      /// No stored value means no repaint and no event.
      /// </summary>
      public void ResetErrorBackColor()
      {
         if( this.IsPropertyDefined( ErrorBackColorPropertyKey ) == false )
            return;

         this.RemovePropertyValue( ErrorBackColorPropertyKey );

         this.Invalidate();

         this.OnErrorBackColorChanged( EventArgs.Empty );
      }

      internal bool ShouldSerializeErrorBackColor()
      {
         return this.IsPropertyDefined( ErrorBackColorPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the ErrorBackColor property is changed." )]
      public event EventHandler ErrorBackColorChanged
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

      
      /// <summary>
      /// Same rules as ErrorBackColor: Color.Empty resets, equal stored values are ignored, and a
      /// change repaints.
      /// </summary>
      [Category( "Appearance" )]
      [Description( "The foreground color that is used when an error occurs in the grid." )]
      public Color ErrorForeColor
      {
         get
         {
            object value = this.GetPropertyValue( ErrorForeColorPropertyKey );

            if( value != GridElementBase.PropertyNotSetObject )
               return ( Color )value;
            else
               return this.DefaultErrorForeColor;
         }
         set
         {
            if( value.IsEmpty )
            {
               this.ResetErrorForeColor();
               return;
            }

            if( this.IsPropertyDefined( ErrorForeColorPropertyKey ) == true 
               && value.Equals( this.GetPropertyValue( ErrorForeColorPropertyKey ) ) == true )
               return;

            this.SetPropertyValue( ErrorForeColorPropertyKey, value );

            this.Invalidate();

            this.OnErrorForeColorChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// White by default, set against the red error background.
      /// </summary>
      protected internal virtual Color DefaultErrorForeColor
      {
         get
         {
            return Color.White;
         }
      }

      public void ResetErrorForeColor()
      {
         if( this.IsPropertyDefined( ErrorForeColorPropertyKey ) == false )
            return;

         this.RemovePropertyValue( ErrorForeColorPropertyKey );

         this.Invalidate();

         this.OnErrorForeColorChanged( EventArgs.Empty );
      }

      internal bool ShouldSerializeErrorForeColor()
      {
         return this.IsPropertyDefined( ErrorForeColorPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the ErrorForeColor property is changed." )]
      public event EventHandler ErrorForeColorChanged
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
            
      /// <summary>
      /// Color.Empty resets; with nothing stored, the system highlight color applies.
      /// </summary>
      [Category( "Appearance" )]
      [Description( "The selection background color of the grid." )]
      public Color SelectionBackColor
      {
         get
         {
            object value = this.GetPropertyValue( SelectionBackColorPropertyKey );

            if( value != GridElementBase.PropertyNotSetObject )
               return ( Color )value;
            else
               return this.DefaultSelectionBackColor;
         }
         set
         {
            if( value.IsEmpty )
            {
               this.ResetSelectionBackColor();
               return;
            }

            if( this.IsPropertyDefined( SelectionBackColorPropertyKey ) == true 
               && value.Equals( this.GetPropertyValue( SelectionBackColorPropertyKey ) ) == true )
               return;

            this.SetPropertyValue( SelectionBackColorPropertyKey, value );

            this.Invalidate();

            this.OnSelectionBackColorChanged( EventArgs.Empty );
         }
      }

      protected internal virtual Color DefaultSelectionBackColor
      {
         get
         {
            return SystemColors.Highlight;
         }
      }

      public void ResetSelectionBackColor()
      {
         if( this.IsPropertyDefined( SelectionBackColorPropertyKey ) == false )
            return;

         this.RemovePropertyValue( SelectionBackColorPropertyKey );

         this.Invalidate();

         this.OnSelectionBackColorChanged( EventArgs.Empty );
      }

      internal bool ShouldSerializeSelectionBackColor()
      {
         return this.IsPropertyDefined( SelectionBackColorPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the SelectionBackColor property is changed." )]
      public event EventHandler SelectionBackColorChanged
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
            
      /// <summary>
      /// Color.Empty resets; the default depends on the theme (see DefaultSelectionForeColor).
      /// </summary>
      [Category( "Appearance" )]
      [Description( "The selection foreground color of the grid." )]
      public Color SelectionForeColor
      {
         get
         {
            object value = this.GetPropertyValue( SelectionForeColorPropertyKey );

            if( value != GridElementBase.PropertyNotSetObject )
               return ( Color )value;
            else
               return this.DefaultSelectionForeColor;
         }
         set
         {
            if( value.IsEmpty )
            {
               this.ResetSelectionForeColor();
               return;
            }

            if( this.IsPropertyDefined( SelectionForeColorPropertyKey ) == true 
               && value.Equals( this.GetPropertyValue( SelectionForeColorPropertyKey ) ) == true )
               return;

            this.SetPropertyValue( SelectionForeColorPropertyKey, value );

            this.Invalidate();

            this.OnSelectionForeColorChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// Black when a theme exists whose rendering reports the Vista visual style and the UI style
      /// is not overridden; otherwise the system highlight-text color. Because this is computed on
      /// each read, an unset value follows theme changes.
      /// </summary>
      protected internal virtual Color DefaultSelectionForeColor
      {
         get
         {
            if( this.Theme != null
               && this.Theme.GetIsThemeVisualRenderOnVista() == true
               && this.OverrideUIStyle == false )
            {
               return Color.Black;
            }
            else
            {
               return SystemColors.HighlightText;
            }
         }
      }

      public void ResetSelectionForeColor()
      {
         if( this.IsPropertyDefined( SelectionForeColorPropertyKey ) == false )
            return;

         this.RemovePropertyValue( SelectionForeColorPropertyKey );

         this.Invalidate();

         this.OnSelectionForeColorChanged( EventArgs.Empty );
      }

      internal bool ShouldSerializeSelectionForeColor()
      {
         return this.IsPropertyDefined( SelectionForeColorPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the SelectionForeColor property is changed." )]
      public event EventHandler SelectionForeColorChanged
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
            
      /// <summary>
      /// Color.Empty resets; with nothing stored, the system inactive caption color applies.
      /// </summary>
      [Category( "Appearance" )]
      [Description( "The inactive selection background color of the grid." )]
      public Color InactiveSelectionBackColor
      {
         get
         {
            object value = this.GetPropertyValue( InactiveSelectionBackColorPropertyKey );

            if( value != GridElementBase.PropertyNotSetObject )
               return ( Color )value;
            else
               return this.DefaultInactiveSelectionBackColor;
         }
         set
         {
            if( value.IsEmpty )
            {
               this.ResetInactiveSelectionBackColor();
               return;
            }


            if( this.IsPropertyDefined( InactiveSelectionBackColorPropertyKey ) == true 
               && value.Equals( this.GetPropertyValue( InactiveSelectionBackColorPropertyKey ) ) == true )
               return;

            this.SetPropertyValue( InactiveSelectionBackColorPropertyKey, value );

            this.Invalidate();

            this.OnInactiveSelectionBackColorChanged( EventArgs.Empty );
         }
      }

      protected internal virtual Color DefaultInactiveSelectionBackColor
      {
         get
         {
            return SystemColors.InactiveCaption;
         }
      }

      public void ResetInactiveSelectionBackColor()
      {
         if( this.IsPropertyDefined( InactiveSelectionBackColorPropertyKey ) == false )
            return;

         this.RemovePropertyValue( InactiveSelectionBackColorPropertyKey );

         this.Invalidate();

         this.OnInactiveSelectionBackColorChanged( EventArgs.Empty );
      }

      internal bool ShouldSerializeInactiveSelectionBackColor()
      {
         return this.IsPropertyDefined( InactiveSelectionBackColorPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the InactiveSelectionBackColor property is changed." )]
      public event EventHandler InactiveSelectionBackColorChanged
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
            
      /// <summary>
      /// Color.Empty resets; with nothing stored, the system inactive caption text color applies.
      /// </summary>
      [Category( "Appearance" )]
      [Description( "The inactive selection foreground color of the grid." )]
      public Color InactiveSelectionForeColor
      {
         get
         {
            object value = this.GetPropertyValue( InactiveSelectionForeColorPropertyKey );

            if ( value != GridElementBase.PropertyNotSetObject )
               return ( Color )value;
            else
               return this.DefaultInactiveSelectionForeColor;
         }
         set
         {
            if( value.IsEmpty )
            {
               this.ResetInactiveSelectionForeColor();
               return;
            }

            if( this.IsPropertyDefined( InactiveSelectionForeColorPropertyKey ) == true 
               && value.Equals( this.GetPropertyValue( InactiveSelectionForeColorPropertyKey ) ) == true )
               return;

            this.SetPropertyValue( InactiveSelectionForeColorPropertyKey, value );

            this.Invalidate();

            this.OnInactiveSelectionForeColorChanged( EventArgs.Empty );
         }
      }

      protected internal virtual Color DefaultInactiveSelectionForeColor
      {
         get
         {
            return SystemColors.InactiveCaptionText;
         }
      }

      public void ResetInactiveSelectionForeColor()
      {
         if( this.IsPropertyDefined( InactiveSelectionForeColorPropertyKey ) == false )
            return;

         this.RemovePropertyValue( InactiveSelectionForeColorPropertyKey );

         this.Invalidate();

         this.OnInactiveSelectionForeColorChanged( EventArgs.Empty );
      }

      internal bool ShouldSerializeInactiveSelectionForeColor()
      {
         return this.IsPropertyDefined( InactiveSelectionForeColorPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the InactiveSelectionForeColor property is changed." )]
      public event EventHandler InactiveSelectionForeColorChanged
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

      /// <summary>
      /// Styles applied to data rows; ApplyStyleSheet replaces their contents with clones of a
      /// style sheet's data row styles.
      /// </summary>
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      public Xceed.Grid.Collections.VisualGridElementStyleList DataRowTemplateStyles
      {
         get
         {
            return m_dataRowTemplateStyles;
         }
      }

      /// <summary>
      /// Hooked in InitDetailGrid so that any style edit repaints the grid.
      /// </summary>
      private void m_dataRowTemplateStyles_StyleChanged( object sender, EventArgs e )
      {
         this.Invalidate();
      }

      /// <summary>
      /// The owner of the list holding this grid when that owner is a DataRow. It is null when the
      /// grid is in no list or in a list owned by something else, such as a parent grid's template
      /// list.
      /// </summary>
      [Browsable( false )]
      public DataRow ParentDataRow
      {
         get
         {
            IStructuredList parentGridPaintableList = this.ContainingList;

            if( parentGridPaintableList == null )
               return null;

            return parentGridPaintableList.Parent as DataRow;
         }
      }

      /// <summary>
      /// Redeclared only to change designer attributes; storage and default come from the base, and
      /// the default is overridden by DefaultTitle below.
      /// </summary>
      [Category( "Appearance" )]
      [Description( "The title of the detail grid in the GroupByRow." )]
      [Browsable( true )]
      [ApplyToDesigner( true )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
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

      public void ResetTitle()
      {
         base.ResetTitle();
      }

      internal new bool ShouldSerializeTitle()
      {
         return base.ShouldSerializeTitle();
      }

      /// <summary>
      /// An untitled grid shows its DataMember, or an empty string when DataMember is null.
      /// </summary>
      protected override string DefaultTitle
      {
         get
         {
            return m_dataManager.DataMember ?? string.Empty;
         }
      }

      /// <summary>
      /// Returns false whenever the feature is not licensed, checked on the grid control when
      /// attached and on the licenser otherwise. A synchronized instance returns its root's value,
      /// so all instances share one setting.
      /// </summary>
      [Category( "Behavior" )]
      [Description( "Indicates if the DataBoundColumns should be visible even if they are not linked to a field in the data source." )]
      public bool ShowUnlinkedColumns
      {
         get
         {
            GridControl grid = this.GridControl;

            if( grid != null )
            {
               if( !grid.AllowShowUnlikedColumns )
                  return false;
            }
            else
            {
               if( !Licenser.AllowShowUnlikedColumns )
                  return false;
            }

            if( this.IsSynchronizedDetail == true )
               return this.SynchronizedRootGrid.ShowUnlinkedColumns;

            object value = this.GetPropertyValue( ShowUnlinkedColumnsPropertyKey );

            if( value != GridElementBase.PropertyNotSetObject )
               return ( bool )value;
            else
               return this.DefaultShowUnlinkedColumns;
         }
         // The license is verified before anything changes, then a synchronized instance forwards
         // the assignment to its root. Otherwise the paintable columns are recorded before the
         // change, so NotifyColumnsOfPaintableChange can report only the columns whose paintable
         // status flips.
         set
         {
            GridControl grid = this.GridControl;

            if( grid != null )
            {
               grid.VerifyLicense( FeatureID.ShowUnlikedColumns );
            }
            else
            {
               Licenser.VerifyLicense( FeatureID.ShowUnlikedColumns );
            }

            // The grid is linked to the columns
            if( this.IsSynchronizedDetail == true )
            {
               this.SynchronizedRootGrid.ShowUnlinkedColumns = value;
               return;
            }

            if( this.IsPropertyDefined( ShowUnlinkedColumnsPropertyKey ) == true 
               && value.Equals( this.GetPropertyValue( ShowUnlinkedColumnsPropertyKey ) ) == true )
               return;

            Column[] oldPaintableColumns = this.GetPaintableColumn();

            this.SetPropertyValue( ShowUnlinkedColumnsPropertyKey, value );

            this.NotifyColumnsOfPaintableChange( oldPaintableColumns );

            this.OnShowUnlinkedColumnsChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// False by default: bound columns without a matching source field are not shown.
      /// </summary>
      protected internal virtual bool DefaultShowUnlinkedColumns
      {
         get
         {
            return false;
         }
      }

      /// <summary>
      /// Forwards to the root for synchronized instances; unlike the setter, it performs no license
      /// verification.
      /// </summary>
      public void ResetShowUnlinkedColumns()
      {
         // The grid is linked to the columns
         if( this.IsSynchronizedDetail == true )
         {
            this.SynchronizedRootGrid.ResetShowUnlinkedColumns();
            return;
         }

         if( this.IsPropertyDefined( ShowUnlinkedColumnsPropertyKey ) == false )
            return;

         Column[] oldPaintableColumns = this.GetPaintableColumn();

         this.RemovePropertyValue( ShowUnlinkedColumnsPropertyKey );

         this.NotifyColumnsOfPaintableChange( oldPaintableColumns );

         this.OnShowUnlinkedColumnsChanged( EventArgs.Empty );
      }

      /// <summary>
      /// A synchronized instance reports whether its root needs serialization.
      /// </summary>
      internal bool ShouldSerializeShowUnlinkedColumns()
      {
         if( this.IsSynchronizedDetail == true )
            return this.SynchronizedRootGrid.ShouldSerializeShowUnlinkedColumns();

         return this.IsPropertyDefined( ShowUnlinkedColumnsPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the ShowUnlinkedColumns property is changed." )]
      public event EventHandler ShowUnlinkedColumnsChanged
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

      /// <summary>
      /// True only for a grid that is collapsed by its own setting (InternalCollapsed) and whose
      /// collapse is not inherited. That is the case when it has no parent row, when the parent row
      /// has no parent group, or when that group is expanded. Example: a collapsed detail grid
      /// under a row of an expanded master grid is the collapse root; if the master's group is
      /// collapsed as well, it is not.
      /// </summary>
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public sealed override bool IsCollapseRoot
      {
         get
         {
            // False if this grouping object is not collapsed.
            if( this.Collapsed == false )
               return false;

            // False if this grouping object is collapsed because of its groups.
            if( this.InternalCollapsed == false )
               return false;

            // True if this is the collapse root.
            DataRow containingDataRow = this.ParentDataRow;

            if( containingDataRow == null )
               return true;

            // False if the parent row is in a collapsed grouping object.
            // (Master grid, group row, detail grid, etc)
            GroupBase groupBase = containingDataRow.ParentGroup;

            if( groupBase == null )
               return true;

            if( groupBase.Collapsed == false )
               return true;

            return false;
         }
      }

      /// <summary>
      /// The getter materializes a style on first read: a locally stored entry is returned as is;
      /// otherwise it stores a clone of the template's value, when the template defines one, or a
      /// fresh default. Because the value is stored, changes made to the returned object persist
      /// and later reads return the same instance.
      /// </summary>
      [Category( "Appearance" )]
      [Description( "The visual style of a selected row in the DetailGrid." )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )] // Needed to remove the [+] expend button in PropertyGrid
      [ApplyToDesigner( true )]
      public StatelessVisualGridElementStyle SelectionVisualStyle
      {
         get
         {
            object value = this.GetEntryValue( SelectionVisualStylePropertyKey );

            if( value != null )
               return ( StatelessVisualGridElementStyle )value;

            if( this.IsTemplatePropertyDefined( SelectionVisualStylePropertyKey ) == true )
               value = ( ( DetailGrid )Template ).GetSelectionVisualStyleCore().Clone() as StatelessVisualGridElementStyle;
            else
               value = this.DefaultSelectionVisualStyle;

            this.SetPropertyValue( SelectionVisualStylePropertyKey, value );

            return ( StatelessVisualGridElementStyle )value;
         }
         // Null throws. When the template defines nothing and the value equals a fresh default,
         // the property is reset instead of stored, which keeps it out of serialization. A value
         // equal to the stored one is ignored.
         set
         {
            if( value == null )
               throw new ArgumentNullException( "value", "SelectionVisualStyle cannot be null." );

            if( this.IsTemplatePropertyDefined( SelectionVisualStylePropertyKey ) == false
               && value.Equals( this.DefaultSelectionVisualStyle ) == true )
            {
               this.ResetSelectionVisualStyle();
               return;
            }

            if( this.IsPropertyDefined( SelectionVisualStylePropertyKey ) == true 
               && value.Equals( this.GetPropertyValue( SelectionVisualStylePropertyKey ) ) == true )
               return;

            this.SetPropertyValue( SelectionVisualStylePropertyKey, value );

            this.Invalidate();

            this.OnSelectionVisualStyleChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// Returns the stored value or the default without storing anything; instances use it to
      /// clone their template's style.
      /// </summary>
      internal StatelessVisualGridElementStyle GetSelectionVisualStyleCore()
      {
         object value = this.GetPropertyValue( SelectionVisualStylePropertyKey );

         if( value != GridElementBase.PropertyNotSetObject )
            return (StatelessVisualGridElementStyle)value;

         return this.DefaultSelectionVisualStyle;
      }

      /// <summary>
      /// A new object is returned on each call, so the comparisons that use it rely on Equals, not
      /// on reference identity.
      /// </summary>
      protected virtual StatelessVisualGridElementStyle DefaultSelectionVisualStyle
      {
         get
         {
            return new StatelessVisualGridElementStyle();
         }
      }

      /// <summary>
      /// Acts only when ShouldSerializeSelectionVisualStyle is true, meaning a stored style differs
      /// from a fresh default; a stored style equal to the default is left in place and no event is
      /// raised.
      /// </summary>
      public void ResetSelectionVisualStyle()
      {
         if( this.ShouldSerializeSelectionVisualStyle() == false )
            return;

         this.RemovePropertyValue( SelectionVisualStylePropertyKey );

         this.Invalidate();

         this.OnSelectionVisualStyleChanged( EventArgs.Empty );
      }

      /// <summary>
      /// True only when a style is stored and it is not equal to a new default style.
      /// </summary>
      private bool ShouldSerializeSelectionVisualStyle()
      {
         if( this.IsPropertyDefined( SelectionVisualStylePropertyKey ) == true
            && !this.SelectionVisualStyle.Equals( DefaultSelectionVisualStyle ) )
            return true;

         return false;
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the SelectionVisualStyle property is changed." )]
      public event EventHandler SelectionVisualStyleChanged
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

      /// <summary>
      /// Same lazy materialization as SelectionVisualStyle, drawing from the template's inactive
      /// selection style.
      /// </summary>
      [Category( "Appearance" )]
      [Description( "The visual style of an inactive selected row in the DetailGrid." )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )] // Needed to remove the [+] expend button in PropertyGrid
      [ApplyToDesigner( true )]
      public StatelessVisualGridElementStyle InactiveSelectionVisualStyle
      {
         get
         {
            object value = this.GetEntryValue( InactiveSelectionVisualStylePropertyKey );

            if( value != null )
               return ( StatelessVisualGridElementStyle )value;

            if( this.IsTemplatePropertyDefined( InactiveSelectionVisualStylePropertyKey ) == true )
               value = ( ( DetailGrid )Template ).GetInactiveSelectionVisualStyleCore().Clone() as StatelessVisualGridElementStyle;
            else
               value = this.DefaultInactiveSelectionVisualStyle;

            this.SetPropertyValue( InactiveSelectionVisualStylePropertyKey, value );

            return ( StatelessVisualGridElementStyle )value;
         }
         // Null throws; a default value without a template definition resets the property instead
         // of storing it.
         set
         {
            if( value == null )
               throw new ArgumentNullException( "value", "InactiveSelectionVisualStyle cannot be null." );

            if( this.IsTemplatePropertyDefined( InactiveSelectionVisualStylePropertyKey ) == false 
               && value.Equals( this.DefaultInactiveSelectionVisualStyle ) == true )
            {
               this.ResetInactiveSelectionVisualStyle();
               return;
            }

            if( this.IsPropertyDefined( InactiveSelectionVisualStylePropertyKey ) == true 
               && value.Equals( this.GetPropertyValue( InactiveSelectionVisualStylePropertyKey ) ) == true )
               return;

            this.SetPropertyValue( InactiveSelectionVisualStylePropertyKey, value );

            this.Invalidate();

            this.OnInactiveSelectionVisualStyleChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// Stored value or default; nothing is stored by this call.
      /// </summary>
      internal StatelessVisualGridElementStyle GetInactiveSelectionVisualStyleCore()
      {
         object value = this.GetPropertyValue( InactiveSelectionVisualStylePropertyKey );

         if( value != GridElementBase.PropertyNotSetObject )
            return (StatelessVisualGridElementStyle)value;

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
      /// Removes the style only when it differs from the default, then repaints and raises the
      /// change event.
      /// </summary>
      public void ResetInactiveSelectionVisualStyle()
      {
         if( this.ShouldSerializeInactiveSelectionVisualStyle() == false )
            return;

         this.RemovePropertyValue( InactiveSelectionVisualStylePropertyKey );

         this.Invalidate();

         this.OnInactiveSelectionVisualStyleChanged( EventArgs.Empty );
      }

      private bool ShouldSerializeInactiveSelectionVisualStyle()
      {
         if( this.IsPropertyDefined( InactiveSelectionVisualStylePropertyKey ) == true
            && !this.InactiveSelectionVisualStyle.Equals( DefaultInactiveSelectionVisualStyle ) )
            return true;

         return false;
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the InactiveSelectionVisualStyle property is changed." )]
      public event EventHandler InactiveSelectionVisualStyleChanged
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

      /// <summary>
      /// Same lazy materialization as SelectionVisualStyle, for rows holding a cell in error.
      /// </summary>
      [Category( "Appearance" )]
      [Description( "The visual style of a row that contains a cell that contains an error in the DetailGrid." )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )] // Needed to remove the [+] expend button in PropertyGrid
      [ApplyToDesigner( true )]
      public StatelessVisualGridElementStyle ErrorVisualStyle
      {
         get
         {
            object value = this.GetEntryValue( ErrorVisualStylePropertyKey );

            if( value != null )
               return ( StatelessVisualGridElementStyle )value;

            if( this.IsTemplatePropertyDefined( ErrorVisualStylePropertyKey ) == true )
               value = ( ( DetailGrid )Template ).GetErrorVisualStyleCore().Clone() as StatelessVisualGridElementStyle;
            else
               value = this.DefaultErrorVisualStyle;

            this.SetPropertyValue( ErrorVisualStylePropertyKey, value );

            return ( StatelessVisualGridElementStyle )value;
         }
         // Null throws; a default value without a template definition resets; equal stored values
         // are ignored.
         set
         {
            if( value == null )
               throw new ArgumentNullException( "value", "ErrorVisualStyle cannot be null." );

            if( this.IsTemplatePropertyDefined( ErrorVisualStylePropertyKey ) == false
               && value.Equals( this.DefaultErrorVisualStyle ) == true )
            {
               this.ResetErrorVisualStyle();
               return;
            }


            if( this.IsPropertyDefined( ErrorVisualStylePropertyKey ) == true 
               && value.Equals( this.GetPropertyValue( ErrorVisualStylePropertyKey ) ) == true )
               return;

            this.SetPropertyValue( ErrorVisualStylePropertyKey, value );

            this.Invalidate();

            this.OnErrorVisualStyleChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// Stored value or default, used when an instance clones its template's error style.
      /// </summary>
      internal StatelessVisualGridElementStyle GetErrorVisualStyleCore()
      {
         object value = this.GetPropertyValue( ErrorVisualStylePropertyKey );

         if( value != GridElementBase.PropertyNotSetObject )
            return (StatelessVisualGridElementStyle)value;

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
      /// Removes the style only when it differs from the default.
      /// </summary>
      public void ResetErrorVisualStyle()
      {
         if( this.ShouldSerializeErrorVisualStyle() == false )
            return;

         this.RemovePropertyValue( ErrorVisualStylePropertyKey );

         this.Invalidate();

         this.OnErrorVisualStyleChanged( EventArgs.Empty );
      }

      private bool ShouldSerializeErrorVisualStyle()
      {
         if( this.IsPropertyDefined( ErrorVisualStylePropertyKey ) == true
            && !this.ErrorVisualStyle.Equals( DefaultErrorVisualStyle ) )
            return true;

         return false;
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the ErrorVisualStyle property is changed." )]
      public event EventHandler ErrorVisualStyleChanged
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

      /// <summary>
      /// Casts the base's report style; CreateReportStyle below makes the base create a
      /// GridReportStyle, so the cast holds.
      /// </summary>
      [Category( "Appearance" )]
      [Description( "The report style of the detail grid." )]
      [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )] // Needed to remove the [+] expend button in PropertyGrid
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      public Xceed.Grid.Reporting.GridReportStyle ReportStyle
      {
         get
         {
            return (GridReportStyle) base.ReportStyle;
         }
      }

      internal override Xceed.Grid.Reporting.GridElementReportStyle CreateReportStyle()
      {
         return new Xceed.Grid.Reporting.GridReportStyle();
      }

      /// <summary>
      /// Throws InvalidOperationException when the grid is not attached to a control; otherwise the
      /// paint manager scrolls the grid into view, passing "detail grid" as the element label.
      /// </summary>
      public sealed override void BringIntoView()
      {
         GridControl grid = this.GridControl;

         if( grid == null )
            throw new InvalidOperationException( "An attempt was made to bring into view a detail grid that does not belong to a grid." );

         grid.PaintManager.BringGroupIntoView( this, "detail grid" );
      }

      /// <summary>
      /// Repaints the entire control rather than only this grid's area; it does nothing when the
      /// grid is not attached.
      /// </summary>
      public void Invalidate()
      {
         GridControl grid = this.GridControl;

         if( grid != null )
            ( ( Control )grid ).Invalidate();
      }

      /// <summary>
      /// Null throws. The sheet's grid style is applied first, then header and footer rows, groups,
      /// group templates and, when present, their in-use clones. Every data row and the template
      /// row are reset to their default style, and the data row template styles are replaced with
      /// clones of the sheet's data row styles, so later edits to the sheet do not reach this grid.
      /// Rows are read without forcing delayed creation, and the layout is recomputed last.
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

         if( m_groupTemplatesToUse != null )
            styleSheet.ApplyToGroupList( m_groupTemplatesToUse );

         foreach( DataRow currentRow in this.GetDataRowsCore() )
            currentRow.ResetStyle();

         m_dataRowTemplate.ResetStyle();

         m_dataRowTemplateStyles.Clear();
         foreach(GridElementStyle style in styleSheet.DataRows)
            m_dataRowTemplateStyles.Add((VisualGridElementStyle) style.Clone());

         this.UpdateRectangles();
      }

      /// <summary>
      /// Resets every color and visual style of this grid and each column's style before the base
      /// resets its own styles.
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

         // reset the style of each column
         foreach( Column column in this.Columns )
            column.ResetStyle();

         base.ResetStyle();
      }

      /// <summary>
      /// Forwards to the control; it does nothing when the grid is not attached.
      /// </summary>
      public void UpdateRectangles()
      {
         GridControl grid = this.GridControl;

         if( grid != null )
            grid.UpdateRectangles();
      }

      /// <summary>
      /// Sets the data source and data member for a detail grid binding to null or to a specified DataSet instance
      /// or a specified Sub-Table in a specified DataSet
      /// </summary>
      /// <param name="dataSource">An object that has a relation with a detail grid.</param>
      /// <param name="dataMember">A string that represents a table or column in the specified dataSource.</param> 
      public void SetDataBinding( object dataSource, string dataMember )
      {
         // Rebinds both values in one call, then raises DataBindingChanged once, followed by
         // DataSourceChanged and DataMemberChanged; the individual property setters each raise
         // only their own change event.
         m_dataManager.SetDataBinding( dataSource, dataMember );

         this.OnDataBindingChanged( EventArgs.Empty );

         this.OnDataSourceChanged( EventArgs.Empty );
         this.OnDataMemberChanged( EventArgs.Empty );
      }

      /// <summary>
      /// A synchronized instance forwards to its root, which then updates every instance.
      /// ValidateGroupTemplates throws before anything changes when a template groups by a missing
      /// or non-groupable column, and false keeps sub-grid bindings while the body is cleared.
      /// </summary>
      public void UpdateGrouping()
      {
         if( this.IsSynchronizedDetail == true )
         {
            this.SynchronizedRootGrid.UpdateGrouping();
            return;
         }

         // Sanity check.
         // Groupby must be set to valid column
         this.ValidateGroupTemplates();

         // Recreate grouping using the grouping template.
         this.UpdateGroupingOfMySelfAndSyncronizedChild( false );
      }

      /// <summary>
      /// A synchronized instance forwards to its root, which rebuilds the template clones and then
      /// the detail grids of every instance.
      /// </summary>
      public void UpdateDetailGrids()
      {
         if( this.IsSynchronizedDetail == true )
         {
            this.SynchronizedRootGrid.UpdateDetailGrids();
            return;
         }

         this.UpdateDetailGridsOfMySelfAndSyncronizedChild();
      }

      /// <summary>
      /// Returns the grid to an empty, unbound state. Templates and header and footer rows are
      /// removed, the binding is dropped before the rows and columns are cleared, and a fresh
      /// template row is installed. The previous template row stays in m_dataRowTemplates because
      /// the DataRowTemplate setter only adds. Styles, report style and layout are reset last.
      /// </summary>
      public virtual void Clear()
      {
         // Release member of detail grid
         m_detailGridTemplates.Clear();
         m_groupTemplates.Clear();
         
         this.HeaderRows.Clear();
         this.FooterRows.Clear();

         // Release member of data manager
         m_dataManager.ForceDataBinding( null, null, false, true );
         this.GetDataRowsCore().Clear();

         // Release member of look
         m_dataRowTemplateStyles.Clear();
         m_columns.Clear();

         this.DataRowTemplate = new DataRow();

         this.ResetStyle();
         this.ResetReportStyle();
         this.UpdateRectangles();
      }

      #endregion Public Members

      #region Event

      /// <summary>
      /// Raised through InvokeAddingDataRow.
      /// </summary>
      [Category( "Data" )]
      [Description( "Raised when a new data row is about to be added to the grid." )]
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

      [Category( "Data" )]
      [Description( "Raised when a column is removed from the grid." )]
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

      [Category( "Data" )]
      [Description( "Raised when a column is added to the grid." )]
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

      [Category( "Data" )]
      [Description( "Raised when the values of the DataSource or DataMember properties are changed, or when the SetDataBinding method is called." )]
      public event EventHandler DataBindingChanged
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

      /// <summary>
      /// Raised on the parent grid by Initialize on each new child instance, right after
      /// CreateDetailGrids attaches it to its data row.
      /// </summary>
      [Category( "Data" )]
      [Description( "Raised for each DataRow about to be added to the detail grid to initialize its detail grid(s)." )]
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

      /// <summary>
      /// Raised by CalculateGroupKey after the template keys are computed; handlers receive the key
      /// list and can change the keys before groups are looked up or created.
      /// </summary>
      [Category( "Data" )]
      [Description( "Raised after a data row has been built in order to group it." )]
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

      /// <summary>
      /// Raised at the end of ResortDataRows on the grid that actually sorted; a synchronized root
      /// that hands the sort to its instances does not raise it itself.
      /// </summary>
      [Category( "Data" )]
      [Description( "Raised when the grid has been sorted." )]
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

      /// <summary>
      /// Raised after a grouping rebuild, including the sorting that follows it.
      /// </summary>
      [Category( "Data" )]
      [Description( "Raised when the data rows in the grid have been grouped." )]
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

      /// <summary>
      /// Raised through OnInitializingNewDataRow, which the data row collection calls.
      /// </summary>
      [Category( "Data" )]
      [Description( "Raised only by the DataRowList.AddNew method to initialize the default values of cells in the data row." )]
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

      [Category( "Data" )]
      [Description( "Raised when a new group is added to the grid." )]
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

      #endregion Event

      #region ISupportInitialize Members

      /// <summary>
      /// True between the first BeginInit and its matching EndInit; sorting, grouping and
      /// detail-grid updates only set flags while it is true.
      /// </summary>
      [Browsable( false )]
      public bool InBatchInitialization
      {
         get
         {
            return ( m_batchInitialisationCount != 0 );
         }
      }

      /// <summary>
      /// Only the outermost call does work: it snapshots the sorted columns with their current
      /// directions for EndInit to restore, and puts the parent grid into batch mode too, so the
      /// parent's rebuilds also wait until this grid finishes.
      /// </summary>
      public virtual void BeginInit()
      {
         m_batchInitialisationCount++;

         if( m_batchInitialisationCount == 1 )
         {
            // Save the sorted column index 
            int sortedColumnCount = m_sortedColumns.Count;
            m_oldSortedColumn = new SortedColumn[ sortedColumnCount ];

            for( int i = 0; i < sortedColumnCount; i++ )
            {
               Column column = m_sortedColumns[ i ];
               m_oldSortedColumn[ i ] = new SortedColumn( column, column.SortDirection );
            }


            // Notify the grid that a group element is being initialised.
            this.BeginParentGridInit();
         }
      }

      /// <summary>
      /// The counter never goes below zero. When it reaches zero, the deferred work runs in order:
      /// display positions are resequenced, sorted columns belonging elsewhere are purged, rows are
      /// read if none were created, detail grids and grouping are rebuilt if pending, and groups
      /// and then rows are sorted if not yet done. The parent's batch count is released in the
      /// finally block whatever happens.
      /// </summary>
      public virtual void EndInit()
      {
         // Sanity check
         if( m_batchInitialisationCount > 0 )
            m_batchInitialisationCount--;

         if( m_batchInitialisationCount == 0 )
         {
            try
            {
               GridControl grid = this.GridControl;

               // Update the column display positions if they changed during initialization.
               if( m_columnDisplayPositionChanged == true )
               {
                  m_columnDisplayPositionChanged = false;
                  m_columns.ResequenceColumnDisplayPosition( null, true );
               }

               // Sanity check.
               // Remove the sorted column that belong to another grid, or to another DataRow template
               m_sortedColumns.PurgeInvalidColumn();

               // Rows are read before grouping, because grouping and detail-grid creation walk the
               // existing rows.
               if( m_dataManager.CreateDataRowsDone == false )
               {
                  m_dataManager.ReadDataRows();
               }

               // Recreate detail grids from the template
               if( m_detailGridCreated == false && m_inUpdateDetailGrids == false )
                  this.UpdateDetailGrids();

               // Update the grouping when it was not built yet (and before sorting)
               if( m_groupCreated == false )
               {
                  // A failed grouping leaves an empty body rather than a partly built tree, and
                  // the exception is rethrown.
                  try
                  {
                     this.UpdateGrouping();
                  }
                  catch
                  {
                     this.ClearGridBody( false );

                     throw;
                  }
               }
 
               // Sorting runs only on a built group tree. ResortGroups receives m_sortDataRowDone
               // as its reset flag, so it moves the current row only when rows will not be
               // resorted afterward; ResortDataRows moves the current row itself.
               if( m_groupCreated )
               {
                  // Rebuild Sorting
                  try
                  {
                     if( m_sortGroupDone == false )
                        ResortGroups( -1, m_sortDataRowDone );

                     // Resort datarow in each group
                     if( m_sortDataRowDone == false )
                        ResortDataRows();
                  }
                  catch
                  {
                     // Something wrong in the grid, clear the grid and re-apply the previous sort.
                     m_batchInitialisationCount++;

                     // The field is raised directly, not through BeginInit, so the parent's count
                     // is untouched, and any resort that the restoring Add calls trigger returns
                     // early because ResortDataRows and ResortGroups do nothing in batch mode.
                     try
                     {
                        // Clear the current sort values
                        m_sortedColumns.Clear();

                        // Restore the previous sort values
                        foreach( SortedColumn sortedColumn in m_oldSortedColumn )
                        {
                           // Try to re-add the columns with the old sort directions, but if it fails
                           // (for example, because the column was removed), continue on to the 
                           // next one instead of generating yet another exception.
                           try
                           {
                              // Each column is restored in its own try block, so a column that can
                              // no longer be sorted on is skipped instead of raising a second
                              // exception.
                              m_sortedColumns.Add( sortedColumn.Column, ( sortedColumn.SortDirection == SortDirection.Ascending ) );
                           }
                           catch
                           {
                           }
                        }

                        // All sorting is flagged as done and every level marked sorted, so no
                        // later pass retries the sort that failed; the original exception is then
                        // rethrown.
                        m_sortGroupDone = true;
                        m_sortDataRowDone = true;

                        foreach( GroupLevel group in m_groupLevels )
                           group.SetIsSorted( this, true );

                        this.Invalidate();
                     }
                     finally
                     {
                        m_batchInitialisationCount--;
                     }

                     throw;
                  }
               }
            }
            finally
            {
               // Notify the grid that a group element initialization is completed.
               this.EndParentGridInit();
            }
         }
      }

      #endregion

      #region AmbientPropertyProvider Members

      /// <summary>
      /// Ambient values such as colors are inherited from the parent grid.
      /// </summary>
      public override GridElement AmbientParent
      {
         get
         {
            return this.ParentGrid;
         }
      }

      #endregion AmbientPropertyProvider Members

      #region Paintable and event raising

      /// <summary>
      /// A grid in a template list, or in no list at all, can never be painted. Otherwise it also
      /// needs a parent data row that could be painted, after which the base rules decide.
      /// </summary>
      [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = ""
         + "00240000048000009400000006020000002400005253413100"
         + "0400000100010071E9D3E8FB4B521B04EA8F76D94C5FE65779"
         + "3FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD9"
         + "79E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555"
         + "F740961A969E5E411CA4567C73B471F32815041356C9A10630"
         + "9D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7"
         + "205DFD03D43B109583C2" )]
      internal override bool GetCanBePaintable()
      {
         IStructuredList containingList = this.ContainingList;

         if( containingList == null || containingList.ListType == StructuredListType.Template )
            return false;

         DataRow parentDataRow = this.ParentDataRow;

         if( parentDataRow == null || !parentDataRow.GetCanBePaintableAssumingParentIsPaintable() )
            return false;

         return base.GetCanBePaintable();
      }

      /// <summary>
      /// Like GetCanBePaintable, except that a grid without a parent data row goes on to the base
      /// check; only an existing parent row that is not paintable makes this grid unpaintable.
      /// </summary>
      [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = ""
         + "00240000048000009400000006020000002400005253413100"
         + "0400000100010071E9D3E8FB4B521B04EA8F76D94C5FE65779"
         + "3FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD9"
         + "79E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555"
         + "F740961A969E5E411CA4567C73B471F32815041356C9A10630"
         + "9D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7"
         + "205DFD03D43B109583C2" )]
      internal override bool GetPaintable()
      {
         IStructuredList containingList = this.ContainingList;

         if( containingList == null || containingList.ListType == StructuredListType.Template )
            return false;

         DataRow parentDataRow = this.ParentDataRow;

         if( parentDataRow != null && !parentDataRow.GetPaintableAssumingParentIsPaintable() )
            return false;

         return base.GetPaintable();
      }

      /// <summary>
      /// Gives the parent grid's InitializingDetailGrid handlers a chance to configure this new
      /// child; nothing is raised for a grid without a parent.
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
      /// Factory used by every cloning path; subclasses override it to return their own type. A
      /// non-null synchronizationRoot makes the clone share that grid's structural lists.
      /// </summary>
      protected internal virtual DetailGrid CreateInstance( DetailGrid synchronizationRoot )
      {
         return new DetailGrid( this, synchronizationRoot );
      }

      protected virtual void OnSorted( EventArgs e )
      {
         this.RaiseEvent( SortedEventKey, e );
      }

      protected virtual void OnQueryGroupKeys( QueryGroupKeysEventArgs e )
      {
         this.RaiseEvent( QueryGroupKeysEventKey, e );
      }

      protected virtual void OnGroupAdded( GroupAddedEventArgs e )
      {
         this.RaiseEvent( GroupAddedEventKey, e );
      }

      protected virtual void OnAddingDataRow( AddingDataRowEventArgs e )
      {
         this.RaiseEvent( AddingDataRowEventKey, e );
      }

      protected virtual void OnColumnAdded( ColumnAddedEventArgs e )
      {
         this.RaiseEvent( ColumnAddedEventKey, e );
      }

      protected virtual void OnColumnRemoved( ColumnRemovedEventArgs e )
      {
         this.RaiseEvent( ColumnRemovedEventKey, e );
      }

      protected virtual void OnDataBindingChanged( EventArgs e )
      {
         this.RaiseEvent( DataBindingChangedEventKey, e );
      }

      protected virtual void OnInitializingDetailGrid( InitializingDetailGridEventArgs e )
      {
         this.RaiseEvent( InitializingDetailGridEventKey, e );
      }

      protected internal virtual void OnInitializingNewDataRow( InitializingNewDataRowEventArgs e )
      {
         this.RaiseEvent( InitializingNewDataRowEventKey, e );
      }

      protected virtual void OnGroupingUpdated( EventArgs e )
      {
         this.RaiseEvent( GroupingUpdatedEventKey, e );
      }

      #endregion Paintable and event raising
   
      #region Internals

      /// <summary>
      /// Hides the base member with this grid's list of in-use clones.
      /// </summary>
      internal new DetailGridTemplateList DetailGridTemplatesToUse
      {
         get
         {
            return m_detailGridTemplatesToUse;
         }
      }

      /// <summary>
      /// The owner of the shared column list: the grid itself when unsynchronized, the root when it
      /// is a synchronized instance.
      /// </summary>
      internal DetailGrid SynchronizedRootGrid
      {
         get
         {
            return m_columns.ParentGrid;
         }
      }

      /// <summary>
      /// The entry exists only while the flag is true; setting false removes it, so the usual state
      /// costs no storage.
      /// </summary>
      internal bool DuringTemplateInitialization
      {
         get
         {
            object value = this.GetPropertyValue( DuringTemplateInitializationPropertyKey );

            return ( value != GridElementBase.PropertyNotSetObject
               && ( bool )value );
         }
         set
         {
            if( !value )
            {
               this.RemovePropertyValue( DuringTemplateInitializationPropertyKey );
               return;
            }

            this.SetPropertyValue( DuringTemplateInitializationPropertyKey, value );
         }
      }

      /// <summary>
      /// True when at least one in-use detail template exists, meaning rows carry detail grids.
      /// </summary>
      internal new bool HaveDetailGrids
      {
         get
         {
            return ( m_detailGridTemplatesToUse.Count != 0 );
         }
      }

      /// <summary>
      /// True when this grid, or a grid held in the given list, is one of the in-use template
      /// clones along a chain reaching the master grid: at each level the containing list must be
      /// the parent grid's m_detailGridTemplatesToUse. Such a grid stands for every instance at its
      /// position in the hierarchy. Callers pass a list so a grid that has just left it can still
      /// be tested. Example: a clone in the master's in-use list is a root, while an instance under
      /// a data row is not, since that list's owner is a DataRow.
      /// </summary>
      internal bool IsSynchronizedRoot( IStructuredList containingList )
      {
         // null for root grid
         // null for a detail grid without any parent.
         if( containingList == null )
            containingList = this.ContainingList;

         if( containingList == null )
            return false;

         // Is template for a grid
         DetailGrid parentDetailGrid = (containingList.Parent as DetailGrid);

         // null for template grid.
         // Each syncronised grid have a parent (except of course for the root grid).
         if( parentDetailGrid == null )
            return false;

         // First detail grid in the hierarchy
         do
         {
            // Detail grid are build using instances in m_detailGridTemplatesToUse
            // (Better to compare reference, rather than comparing the template id)
            if( parentDetailGrid.m_detailGridTemplatesToUse != containingList )
               return false;

            // Already top parent
            if( parentDetailGrid is MasterGrid )
               return true;

            // Find the containing list of this parentDetailGrid
            containingList = parentDetailGrid.ContainingList;

            if( containingList == null )
               return false;

            // Get the parentDetailGrid from the list
            parentDetailGrid = ( containingList.Parent as DetailGrid );

            // null for template grid.
            if( parentDetailGrid == null )
               return false;
         }
         while( true );
      }

      /// <summary>
      /// A null column list, as in a grid built by the minimal constructor, counts as not
      /// synchronized.
      /// </summary>
      internal bool IsSynchronizedDetail
      {
         get
         {
            if( m_columns == null )
               return false;

            return ( !object.ReferenceEquals( m_columns.ParentGrid, this ) );
         }
      }

      internal bool InUpdateGrouping
      {
         get
         {
            return m_inUpdateGrouping;
         }
      }

      internal Collections.GroupTemplateList GroupTemplatesToUse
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

      internal Collections.StructuredWeakRefRowList DataRowTemplates
      {
         get
         {
            return m_dataRowTemplates;
         }
      }

      internal GroupLevelList GroupLevels
      {
         get
         {
            return m_groupLevels;
         }
      }

      /// <summary>
      /// Setting the value applies the difference to this grid and to every ancestor grid, so each
      /// count stays a total that includes its descendants. Example: a child going from 5 to 8 adds
      /// 3 to itself, to its parent and so on up to the root.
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
            int addRows = value - m_paintableRowCount;

            // Update cache
            while( grid != null )
            {
               grid.m_paintableRowCount += addRows;
               grid = grid.ParentGrid;
            }
         }
      }

      /// <summary>
      /// Resets only this grid; ancestors keep their totals.
      /// </summary>
      internal void ResetPaintableRowCount()
      {
         m_paintableRowCount = 0;
      }

      internal Collections.RowList GroupByRowsToNotifyOfColumnChange
      {
         get
         {
            return m_groupByRowsToNotifyOfColumnChange;
         }
      }

      // This method is called massively. Don't add overhead
      internal override void ExpandingGroupBase()
      {
         // Expanding a collapsed, bound grid whose rows were held back creates them now, before
         // they can be shown.
         base.ExpandingGroupBase();

         if( this.ShouldDelayBoundDataRowCreation == true )
            m_dataManager.CreateDataRows( true );
      }

      /// <summary>
      /// Copies a source grid's built state into this fresh clone so the copy does not need to
      /// regroup or resort. It copies the in-use detail templates with their data (recursively),
      /// the in-use group templates, the group levels, the cached sort and the done flags, and then
      /// the data rows through the data manager. synchronizationRoots maps each original
      /// synchronized root to its clone so that synchronized instances can find their new root.
      /// </summary>
      internal void CopyDataFrom( DetailGrid source, Hashtable synchronizationRoots, bool isDetailGridTemplate, bool isSynchronizedRoot, bool isRootGrid, Hashtable clonedTemplateList )
      {
         // Old columns
         Column[] columns = new Column[ m_columns.Count ];
         // The current columns are captured before anything changes; the group clones and the
         // final overload rebind cells to them.
         m_columns.CopyTo( columns, 0 );

         // For a synchronized root, m_detailGridTemplatesToUse must already hold one clone per
         // source template, in the same order; each pair is registered and filled with data.
         if( isSynchronizedRoot == true )
         {
            // Create template copy for the root in this category
            this.UpdateSynchronizationRootTemplates( source.m_detailGridTemplatesToUse, m_detailGridTemplatesToUse, synchronizationRoots, true, clonedTemplateList );
         }
         else
         {
            // Create dataRow copy 
            int count = source.m_detailGridTemplatesToUse.Count;

            for( int i = 0; i < count; i++ )
            {
               DetailGrid templateClone = source.m_detailGridTemplatesToUse[ i ];

               DetailGrid detailGridClone = templateClone.CloneDetailGridWithoutData( synchronizationRoots, true, isRootGrid, clonedTemplateList );
               m_detailGridTemplatesToUse.InternalAdd( detailGridClone );

               detailGridClone.CopyDataFrom( templateClone, synchronizationRoots, true, false, isRootGrid, clonedTemplateList );
            }
         }

         // The root grid of the copy registers its in-use templates as synchronization roots
         // without copying data again.
         if( isRootGrid == true )
         {
            // Only the root registers the synchronization roots.
            this.UpdateSynchronizationRootTemplates( source.m_detailGridTemplatesToUse, m_detailGridTemplatesToUse, synchronizationRoots, false, clonedTemplateList );
         }

         {
            // Group need column (but no grouping are copied).
            int count = source.m_groupTemplatesToUse.Count;

            // Group templates are cloned without copying events and their cells are pointed at
            // this grid's columns; no groups themselves are copied.
            for( int i = 0; i < count; i++ )
            {
               Group group = source.m_groupTemplatesToUse[ i ].CreateInstance();
               m_groupTemplatesToUse.InternalAdd( group );
               group.DetachFromTemplate( source.m_groupTemplatesToUse[ i ], false, clonedTemplateList, true );
               group.AssignNewColumnOnCells( columns );
            }
         }

         // For not synchronized detail grid only.
         if( source.IsSynchronizedDetail == false )
         {
            // Group levels are copied only from a source that owns them. Each new level is paired
            // with the group template clone at the same index, so both lists must have the same
            // length.
            Collections.GroupLevelList otherGrouplevels = source.m_groupLevels;
            int levelCount = otherGrouplevels.Count;

            for( int i = 0; i < levelCount; i++ )
            {
               // The group level has its own internal sort array.
               // create a new group level from other with this copy.
               m_groupLevels.InternalAdd( new GroupLevel( otherGrouplevels[ i ], this, m_groupTemplatesToUse[ i ] ) );
            }
         }

         // Copy the current sort info
         if( source.m_currentSort != null )
         {
            // Deep copy, so later changes to one grid's cache do not affect the other.
            m_currentSort = new SortedColumnInfo[ source.m_currentSort.Length ];

            for( int i = 0; i < source.m_currentSort.Length; i++ )
               m_currentSort[ i ] = new SortedColumnInfo( source.m_currentSort[ i ] );
         }

         // Try to avoid re-optimisation that is done at sort
         m_groupCreated = true;
         // All four done flags are set so that EndInit and DataManager_DataRowsChanged see a
         // finished grid and skip rebuilding.
         m_detailGridCreated = true;
         m_sortDataRowDone = true;
         m_sortGroupDone = true;

         // Copy the dataRow from the parent.
         Collections.DataRowList copiedDataRows = m_dataManager.CopyDataFrom( source.m_dataManager, isDetailGridTemplate, clonedTemplateList );

         // The overload that receives the copied rows and the columns captured at the start
         // completes the copy.
         this.CopyDataFrom( source, copiedDataRows, synchronizationRoots, columns, clonedTemplateList );
      }

      /// <summary>
      /// A synchronized grid looks up the clone of its root in synchronizationRoots so the copy
      /// shares the new root's lists; when no table is given or no mapping exists, the copy owns
      /// its own lists. Events are not copied.
      /// </summary>
      internal DetailGrid CloneDetailGridWithoutData( Hashtable synchronizationRoots, bool isDetailGridTemplate, bool isSynchronizedRoot, Hashtable clonedTemplateList )
      {
         DetailGrid synchronizationRoot = null;

         // Share column if static
         if( this.IsSynchronizedDetail == true )
         {
            if( synchronizationRoots != null )
               synchronizationRoot = synchronizationRoots[ this.SynchronizedRootGrid ] as DetailGrid;
         }

         // Create a copy of template 
         DetailGrid clone = this.CreateInstance( synchronizationRoot );

         // The instance are clone, (these are not the same instance, but the same value)
         clone.DetachFromTemplate( this, false, clonedTemplateList, isDetailGridTemplate );

         return clone;
      }

      /// <summary>
      /// A synchronized instance forwards to its root. The list is created on first use with
      /// capacity 1, and duplicates are not checked.
      /// </summary>
      internal void AddGroupByRowsToNotifyOfColumnChange( GroupByRow row )
      {
         if( this.IsSynchronizedDetail == true )
         {
            this.SynchronizedRootGrid.AddGroupByRowsToNotifyOfColumnChange( row );
            return;
         }

         if( m_groupByRowsToNotifyOfColumnChange == null )
            m_groupByRowsToNotifyOfColumnChange = new Collections.RowList( 1 );

         m_groupByRowsToNotifyOfColumnChange.InternalAdd( row );
      }

      /// <summary>
      /// A synchronized instance forwards to its root. The list is dropped once it becomes empty,
      /// keeping null as the meaning of none.
      /// </summary>
      internal void RemoveGroupByRowsToNotifyOfColumnChange( GroupByRow row )
      {
         if( this.IsSynchronizedDetail == true )
         {
            this.SynchronizedRootGrid.RemoveGroupByRowsToNotifyOfColumnChange( row );
            return;
         }

         if( m_groupByRowsToNotifyOfColumnChange != null )
         {
            m_groupByRowsToNotifyOfColumnChange.InternalRemove( row );

            // The list only exist if there is at least one group by row
            if( m_groupByRowsToNotifyOfColumnChange.Count == 0 )
               m_groupByRowsToNotifyOfColumnChange = null;
         }
      }

      /// <summary>
      /// Null throws; adding a group that is already listed does nothing.
      /// </summary>
      internal void AddGroupToNotifyOfSortChange( Group group )
      {
         if( group == null )
            throw new ArgumentNullException( "group" );

         if( m_groupsToNotifyOfSortChange == null )
            m_groupsToNotifyOfSortChange = new Collections.GroupList();

         if( !m_groupsToNotifyOfSortChange.Contains( group ) )
            m_groupsToNotifyOfSortChange.InternalAdd( group );
      }

      /// <summary>
      /// True only when rows have not been created, the grid is collapsed and it is bound; in that
      /// case row creation waits until DataRows is read or the grid expands.
      /// </summary>
      internal bool ShouldDelayBoundDataRowCreation
      {
         get
         {
            return ( m_dataManager.CreateDataRowsDone == false
               && this.Collapsed == true
               && m_dataManager.Bound == true );
         }
      }

      #endregion internal

      #region Private internals

      /// <summary>
      /// Called when the bound source's fields change. The body is cleared, with sub-grids unbound,
      /// because the existing rows belong to the old structure. A synchronized instance cannot
      /// reshape the shared columns: with AutoCreateColumns on, the new fields must match them
      /// exactly; otherwise it only fills in binding info where a column lacks it. An
      /// unsynchronized grid unlinks all bound columns and relinks or creates them from the new
      /// fields; on failure it unlinks again so no column keeps a stale binding, then rethrows.
      /// </summary>
      internal virtual void DataManager_DataStructureChanged()
      {
         // The data structure changed, so the data rows of the old binding are destroyed.
         this.ClearGridBody( true );

         if( this.IsSynchronizedDetail == true )
         {
            if( this.AutoCreateColumns == true )
               this.CheckDataBoundColumns();
            else
               this.AdjustColumnsBindingInfo();
         }
         else
         {
            this.UnlinkDataBoundColumns();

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
      }

      /// <summary>
      /// Dispatches the data manager's row change notifications. Everything is ignored while
      /// grouping is being rebuilt here, since that rebuild inserts every row itself.
      /// </summary>
      internal void DataManager_DataRowsChanged( DataRowsChangedEventArgs e )
      {
         // Skip all changes to data rows are happening while the grouping 
         // evaluations are taking place. this ensure, this method 
         // won't be recursively called
         if( m_inUpdateGrouping )
            return;

         // Update the grouping for added rows
         switch( e.DataRowsChangedType )
         {
            //
            // Rows (from the underlying datasource) are inserted in the grid.
            //
            case DataRowsChangedType.Inserted:
               // Performance Optimisation: if the grouping has not been created yet,
               // the grouping is rebuilt rather than inserting the row.
               if( ( m_groupCreated == false
                  && m_dataManager.Bound == false
                  && this.InBatchInitialization == false ) )
               {
                  // When grouping was never built, the grid is unbound and not in batch mode,
                  // everything is regrouped instead of inserting the one row. A synchronized
                  // instance first makes the owner of m_groupTemplates (its root) build its group
                  // template clones and levels if it has not done so.
                  if( this.IsSynchronizedDetail == true )
                  {
                     // Test the bound group
                     DetailGrid parentGrid = ( m_groupTemplates.Parent as DetailGrid );

                     if( parentGrid.m_groupCreated == false
                        && parentGrid.InBatchInitialization == false )
                     {
                        parentGrid.ValidateGroupTemplates();
                        parentGrid.UpdateSynchronizedRootGrouping();
                     }
                  }

                  // Sanity check.
                  // Groupby must be set to valid column
                  this.ValidateGroupTemplates();

                  // Recreate grouping using the grouping template.
                  this.UpdateGroupingOfMySelfAndSyncronizedChild( false );
               }
               else
               {
                  // Insert the new datarow in the correct list, and assign parentGroup.
                  this.InsertDataRowInGroup( e.NewDataRow );

                  // The root grid then updates its current row for the new data row; if that
                  // leaves no current row, the first visible body row and the current row are
                  // reset.
                  GridControl grid = this.GridControl;

                  if( grid != null )
                  {
                     grid.RootGrid.SetCurrentRowToNewDataRow();

                     if( grid.RootGrid.CurrentRow == null )
                        grid.ResetFirstVisibleBodyRowAndCurrentRow();
                  }
               }

               // New datarow got added, try to created detail grid in more that one grid
               if( m_detailGridCreated == false
                  && m_dataManager.Bound == false
                  && this.InBatchInitialization == false )
               {
                  // Detail grids follow the same pattern: if they were never created for an
                  // unbound grid outside batch mode, all are rebuilt, after the synchronized
                  // root's template clones. Otherwise only the new row gets instances,
                  // synchronized or not according to the master grid's
                  // SynchronizeDetailGridsToUse, and without a master grid they are
                  // unsynchronized.
                  if( this.IsSynchronizedDetail == true )
                  {
                     // Test the bound group
                     DetailGrid rootGrid = this.SynchronizedRootGrid;

                     if( rootGrid.m_detailGridCreated == false
                        && rootGrid.InBatchInitialization == false )
                     {
                        DetailGrid.UpdateSynchronizedRootDetailGrids( rootGrid );
                     }
                  }

                  this.UpdateDetailGridsOfMySelfAndSyncronizedChild();
               }
               else
               {
                  // The master grid property rules whether detail grids are synchronized.
                  bool synchronizedDetailGrids = false;

                  MasterGrid rootGrid = this.GetRootGrid();

                  if( rootGrid != null )
                     synchronizedDetailGrids = rootGrid.SynchronizeDetailGridsToUse;

                  // Create detailGrid using the added dataRow.
                  this.CreateDetailGrids( e.NewDataRow, synchronizedDetailGrids );
               }

               break;

            //
            // Data was modified in an existing DataRow in the grid
            //
            case DataRowsChangedType.Modified:

               // Only a row inside a built group is repositioned; its ContainingListIndex is its
               // position in that group's sorted rows, and the group then raises DataRowsChanged.
               DataRow dataRow = e.NewDataRow;

               GroupBase groupBase = dataRow.ParentGroup;

               if( groupBase != null && groupBase.Built == true )
               {
                  // Reposition the datarow in the sorted datarow in ParentGroup 
                  this.RepositionDataRow( groupBase, dataRow.ContainingListIndex );

                  // Notify the row of changes to its datasource
                  groupBase.InvokeOnDataRowsChanged( EventArgs.Empty );
               }

               break;
     
            //
            // One or more rows were removed (not marked for deletion)
            //
            case DataRowsChangedType.Removed:

               // Remove the datarow from this detail grid.
               this.RemoveDataRowFromGroup( e.OldDataRow );

               // After the row, and its group if that became empty, is removed, the root grid
               // updates its current row.
               GridControl gridControl = this.GridControl;
               if( gridControl != null )
               {
                  gridControl.RootGrid.SetCurrentRowToNewDataRow();
               }
               break;

            //
            // The DataView has changed dramatically (rebuild grouping, sorting and detail grid are needed)
            //
            case DataRowsChangedType.Reset:

               // Full rebuild: grouping with sub-grids unbound, then detail grids. For a
               // synchronized instance, the root's group templates and levels, and later its
               // in-use detail templates, are brought up to date first, guarded by the root's own
               // created flags so the work happens once for all instances. A grouping failure
               // clears the body before rethrowing.
               bool synchronizedGrid = this.IsSynchronizedDetail;

               try
               {
                  // If the data row resource is shared between mutiple grid (hierarchical detail grid for exemple)
                  // Groupping and sorting must not be executed twice another time for direct child of synchronized root grid.
                  if( synchronizedGrid == true )
                  {
                     DetailGrid rootGrid = this.SynchronizedRootGrid;

                     if( rootGrid.m_groupCreated == false
                        && rootGrid.InBatchInitialization == false )
                     {
                        rootGrid.ValidateGroupTemplates();
                        rootGrid.UpdateSynchronizedRootGrouping();
                     }
                  }

                  // Sanity check.
                  // Groupby must be set to valid column
                  this.ValidateGroupTemplates();

                  // Recreate grouping using the grouping template.
                  this.UpdateGroupingOfMySelfAndSyncronizedChild( true );
               }
               catch
               {
                  this.ClearGridBody( false );

                  throw;
               }

               // If the data row resource is shared between mutiple grid (hierarchical detail grid for exemple)
               // Detail grid creation must not be executed twice another time for direct child of synchronized root grid.
               if( synchronizedGrid == true )
               {
                  DetailGrid rootGrid = this.SynchronizedRootGrid;

                  if( rootGrid.m_detailGridCreated == false
                     && rootGrid.InBatchInitialization == false )
                  {
                     DetailGrid.UpdateSynchronizedRootDetailGrids( rootGrid );
                  }
               }

               // Recreate the detail grids.
               this.UpdateDetailGridsOfMySelfAndSyncronizedChild();
               break;

            // Any other change type is treated as an internal error.
            default:

               // Unexpected.
               throw new GridInternalException( "An unexpected DataRowsChangedType value was passed in the DataRowsChanged handler: " + e.DataRowsChangedType.ToString() + "." );
         }
      }

      /// <summary>
      /// Traversal of a detail grid starts at the hidden header list (top margin), whatever the
      /// arguments, and ends at the hidden footer list; the base lists lie between them.
      /// </summary>
      [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = ""
         + "00240000048000009400000006020000002400005253413100"
         + "0400000100010071E9D3E8FB4B521B04EA8F76D94C5FE65779"
         + "3FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD9"
         + "79E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555"
         + "F740961A969E5E411CA4567C73B471F32815041356C9A10630"
         + "9D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7"
         + "205DFD03D43B109583C2" )]
      internal override IStructuredList GetFirstList( bool onlyBody, bool includeCollapsedRows )
      {
         return m_hiddenHeaderRows;
      }

      /// <summary>
      /// The hidden footer list, holding the bottom margin, ends the traversal whatever the
      /// arguments.
      /// </summary>
      [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = ""
         + "00240000048000009400000006020000002400005253413100"
         + "0400000100010071E9D3E8FB4B521B04EA8F76D94C5FE65779"
         + "3FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD9"
         + "79E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555"
         + "F740961A969E5E411CA4567C73B471F32815041356C9A10630"
         + "9D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7"
         + "205DFD03D43B109583C2" )]
      internal override IStructuredList GetLastList( bool onlyBody, bool includeCollapsedRows )
      {
         return m_hiddenFooterRows;
      }

      /// <summary>
      /// Splices the hidden lists around the base sequence: after the hidden header comes the
      /// base's first list, after the base's last list comes the hidden footer, and nothing follows
      /// the footer. Example: header, base lists in order, footer, then null.
      /// </summary>
      [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = ""
         + "00240000048000009400000006020000002400005253413100"
         + "0400000100010071E9D3E8FB4B521B04EA8F76D94C5FE65779"
         + "3FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD9"
         + "79E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555"
         + "F740961A969E5E411CA4567C73B471F32815041356C9A10630"
         + "9D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7"
         + "205DFD03D43B109583C2" )]
      internal override IStructuredList GetNextList( IStructuredList list, bool onlyBody, bool includeCollapsedRows )
      {
         if( list == m_hiddenHeaderRows )
            return base.GetFirstList( onlyBody, includeCollapsedRows );

         if( list == m_hiddenFooterRows )
            return null;

         // The hidden footer comes after the last list of the base
         if( list == base.GetLastList( onlyBody, includeCollapsedRows ) )
            return m_hiddenFooterRows;

         return base.GetNextList( list, onlyBody, includeCollapsedRows );
      }

      /// <summary>
      /// Mirror of GetNextList: before the hidden footer comes the base's last list, before the
      /// base's first list comes the hidden header, and nothing precedes the header.
      /// </summary>
      [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = ""
         + "00240000048000009400000006020000002400005253413100"
         + "0400000100010071E9D3E8FB4B521B04EA8F76D94C5FE65779"
         + "3FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD9"
         + "79E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555"
         + "F740961A969E5E411CA4567C73B471F32815041356C9A10630"
         + "9D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7"
         + "205DFD03D43B109583C2" )]
      internal override IStructuredList GetPreviousList( IStructuredList list, bool onlyBody, bool includeCollapsedRows )
      {
         if( list == m_hiddenFooterRows )
            return base.GetLastList( onlyBody, includeCollapsedRows );

         if( list == m_hiddenHeaderRows )
            return null;

         // The hidden header comes before the first list of the base
         if( list == base.GetFirstList( onlyBody, includeCollapsedRows ) )
            return m_hiddenHeaderRows;

         return base.GetPreviousList( list, onlyBody, includeCollapsedRows );
      }

      /// <summary>
      /// Accessibility clients see this grid through a detail-grid specific accessible object.
      /// </summary>
      [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = ""
         + "00240000048000009400000006020000002400005253413100"
         + "0400000100010071E9D3E8FB4B521B04EA8F76D94C5FE65779"
         + "3FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD9"
         + "79E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555"
         + "F740961A969E5E411CA4567C73B471F32815041356C9A10630"
         + "9D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7"
         + "205DFD03D43B109583C2" )]
      internal override GridElementAccessibleObject CreateAccessibilityInstance()
      {
         return new DetailGridAccessibleObject( this );
      }

      /// <summary>
      /// Keeps the parent grid, the paint manager's column counts, the data binding and the
      /// batch-initialization hold consistent when this grid moves. On removal, any batch count
      /// held on the old parent is released, the parent is cleared and, when attached to a control,
      /// column counts are taken back and the subtree unbound. On insertion, under a data row or
      /// into a template list, the new parent is set, column counts are added and the batch hold
      /// moves to the new parent. Finally the binding is forced again so the rows are valid in
      /// their new place.
      /// </summary>
      [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = ""
         + "00240000048000009400000006020000002400005253413100"
         + "0400000100010071E9D3E8FB4B521B04EA8F76D94C5FE65779"
         + "3FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD9"
         + "79E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555"
         + "F740961A969E5E411CA4567C73B471F32815041356C9A10630"
         + "9D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7"
         + "205DFD03D43B109583C2" )]
      internal override void OnContainingListChanged( IStructuredList oldContainingList )
      {
         IStructuredList containingList = this.ContainingList;

         if( containingList == null )
         {
            // End the parent initialization started for this grid.
            if( this.InBatchInitialization == true
               && this.ParentGrid != null )
            {
               this.EndParentGridInit();
            }

            // The control is read through the list just left, because this grid's own parent link
            // is cleared right after.
            GridControl grid = oldContainingList.Parent.GridControl;

            this.SetParentGrid( null );

            if( grid != null )
            {
               // A grid leaving a template list updates counts only if it was a synchronized root;
               // an instance updates them only if it owns its columns.
               if( oldContainingList.ListType == StructuredListType.Template )
                  this.UpdateTemplatePaintableColumnCountAndBinding( grid.PaintManager, this.IsSynchronizedRoot( oldContainingList ), true, this, -1 );
               else
                  this.UpdatePaintableColumnCountAndBinding( grid.PaintManager, (this.IsSynchronizedDetail == false), true, this, -1 );
            }
         }
         else
         {
            // Update parent grid
            DataRow containingDataRow = this.ParentDataRow;

            if( containingDataRow != null )
            {
               // EndParentGridInit before the parent changes releases the hold on the old parent,
               // and BeginParentGridInit afterwards takes one on the new parent, so both parents'
               // counts stay balanced while this grid is in batch mode.
               if( this.InBatchInitialization == true
                  && this.ParentGrid != null )
               {
                  this.EndParentGridInit();
               }

               DetailGrid oldParentGrid = containingDataRow.ParentGrid;
               this.SetParentGrid( oldParentGrid );

               // Re-calculate the paintable column count 
               GridControl grid = this.GridControl;

               if( grid != null )
               {
                  // Synchronized instances share columns that were counted once for their root, so
                  // only grids that own their columns add their count.
                  if( this.IsSynchronizedDetail == false )
                     this.UpdatePaintableColumnCountAndBinding( grid.PaintManager, true, false, this, 1 );
               }

               if( this.InBatchInitialization == true
                  && oldParentGrid != null )
               {
                  this.BeginParentGridInit();
               }
            }
            else
            {
               if( this.InBatchInitialization == true
                  && this.ParentGrid != null )
               {
                  this.EndParentGridInit();
               }

               // Not under a data row: the owner of the list, when it is a grid (a template list),
               // becomes the parent.
               DetailGrid parentGrid = ( containingList.Parent as DetailGrid );

               this.SetParentGrid( parentGrid );

               // Re-calculate the paintable column count for synchronized detail grid
               // (only the template at the top must be added).
               GridControl grid = this.GridControl;

               if( grid != null )
               {
                  // Among template grids, only a synchronized root adds its column count, matching
                  // the single count removed when it leaves.
                  if( this.IsSynchronizedRoot( null ) == true )
                     this.UpdateTemplatePaintableColumnCountAndBinding( grid.PaintManager, true, false, this, 1 );
               }

               if( this.InBatchInitialization == true
                  && parentGrid != null )
               {
                  this.BeginParentGridInit();
               }
            }
         }

         base.OnContainingListChanged( oldContainingList );

         // Rebind the data row at this point. (so the datarow is valid)
         if( containingList != null )
            m_dataManager.ForceDataBinding( m_dataManager.DataSource, m_dataManager.DataMember, false, true );
      }

      /// <summary>
      /// Rebuilds the detail grids of every data row from the templates. It throws while rows are
      /// being created or when a rebuild is already running, and in batch mode it only flags the
      /// rebuild for EndInit. A synchronized root refreshes its template clones and then runs this
      /// on every instance at its position. Any other grid commits pending edits below it, rebuilds
      /// its in-use clones, clears each row's old detail grids and creates new ones, with layout
      /// suspended during the work.
      /// </summary>
      internal void UpdateDetailGridsOfMySelfAndSyncronizedChild()
      {
         // If the datarow are being created while a method try to update
         if( m_dataManager.InCreateDataRows == true )
            throw new InvalidOperationException( "An attempt was made to update a detail grid while data rows are being created." );

         // If doing the update inside the update
         if( m_inUpdateDetailGrids == true )
            throw new InvalidOperationException( "An attempt was made to update a detail grid while it was already updating." );

         // See EndInit
         // Flag the grid so, DetailGrid are rebuild when EndInit is called.
         if( this.InBatchInitialization == true )
         {
            m_detailGridCreated = false;
            return;
         }

         GridControl grid = this.GridControl;

         // Clearing m_detailGridCreated makes UpdateSynchronizedRootDetailGrids rebuild the clones
         // instead of returning at once.
         if( this.IsSynchronizedRoot( null ) == true )
         {
            // The datarow belong to a Synchronized detail grid, update
            // the child detail grids too.
            m_detailGridCreated = false;

            DetailGrid.UpdateSynchronizedRootDetailGrids( this );

            // This update is rebinding datarows, view update must be suspended.
            if( grid != null )
               grid.PaintManager.SuspendLayout();

            try
            {
               this.UpdateDetailGridsOnSynchronizedDetailGrids();
            }
            finally
            {
               if( grid != null )
                  grid.PaintManager.ResumeLayout();
            }

            return;
         }

         MasterGrid updatedRootGrid = ( grid == null ? null : grid.RootGrid );
         Row currentRow = null;

         if( grid != null )
         {
            // Commit the current row if it belongs to a child grid of this grid.
            currentRow = updatedRootGrid.CurrentRow;

            // Edits in a row of a descendant grid are committed before that grid is destroyed;
            // rows owned directly by this grid survive the rebuild, so they are not committed
            // here.
            if( currentRow != null && currentRow.ParentGrid != this && this.IsParentOf( currentRow ) )
               grid.CommitCurrentRowAndCell( currentRow );
         }

         // A new row still being edited is ended before the rebuild.
         DataRow editedNewDataRow = m_dataManager.NewDataRow;

         if( editedNewDataRow != null && editedNewDataRow.IsBeingEdited == true )
            editedNewDataRow.EndEdit();

         // If committing left the root's current row detached from any grid, the current row is
         // cleared.
         if( updatedRootGrid != null )
         {
            Row updatedCurrentRow = updatedRootGrid.CurrentRow;

            if( updatedCurrentRow != null && updatedCurrentRow.ParentGrid == null )
            {
               updatedRootGrid.SetCurrentRow( null, -1, true );
            }
         }

         Collections.DetailGridTemplateList detailGridList;
         bool synchronizedDetailGrids = this.IsSynchronizedDetail;

         // A synchronized instance takes its root's in-use clones as its source templates; an
         // unsynchronized grid uses its own templates.
         if( synchronizedDetailGrids == true )
            detailGridList = this.SynchronizedRootGrid.m_detailGridTemplatesToUse;
         else
            detailGridList = m_detailGridTemplates;

         // No need to spend more time if the detail grid has 
         // no children.
         if( m_detailGridTemplatesToUse.Count == 0
            && detailGridList.Count == 0 )
         {
            // Nothing to rebuild when neither old instances nor templates exist; the grid is
            // simply marked done.
            m_detailGridCreated = true;
            return;
         }

         // Refresh the DetailGrid
         m_detailGridCreated = false;
         m_inUpdateDetailGrids = true;

         if( grid != null )
            grid.PaintManager.SuspendLayout();

         try
         {
            // Whether instances are synchronized is decided by the master grid: when the master
            // itself is updated it copies SynchronizeDetailGrids into SynchronizeDetailGridsToUse,
            // and any other grid reads that stored value, so a single setting holds across the
            // hierarchy.
            int newListCount = detailGridList.Count;

            // The master grid rules whether the detail grids are synchronized.
            bool newDetailGridSynchronizedContent = false;

            if( updatedRootGrid != null )
            {
               if( object.ReferenceEquals( this, updatedRootGrid ) )
               {
                  newDetailGridSynchronizedContent = updatedRootGrid.SynchronizeDetailGrids;
                  updatedRootGrid.SynchronizeDetailGridsToUse = newDetailGridSynchronizedContent;
               }
               else
               {
                  newDetailGridSynchronizedContent = updatedRootGrid.SynchronizeDetailGridsToUse;
               }
            }

            // No templates left: the in-use list is emptied and each row's old detail grids are
            // cleared without raising events.
            if( newListCount == 0 )
            {
               // New template has no detail grid, the old detail grid 
               // instances are cleared.
               m_detailGridTemplatesToUse.Clear();

               Collections.DataRowList currentDataRows = m_dataManager.DataRows;
               int currentDataRowsCount = currentDataRows.Count;

               for( int dataRowIndex = 0; dataRowIndex < currentDataRowsCount; dataRowIndex++ )
               {
                  DataRow currentDataRow = currentDataRows[ dataRowIndex ];
                  Collections.ReadOnlyDetailGridList oldDetailGrids = currentDataRow.GetDetailGridsCore();

                  if( oldDetailGrids != null )
                     ( ( Collections.StructuredDetailGridList )oldDetailGrids ).ClearWithoutRaisingEvent( currentDataRow.GetPaintable(), updatedRootGrid );
               }
            }
            else
            {
               // The first row serves as a sample for binding template clones that have a
               // DataMember naming one of its fields and no explicit source.
               Collections.DataRowList currentDataRows = m_dataManager.DataRows;
               int currentDataRowsCount = currentDataRows.Count;

               // Use the first datarow to resolve the binding of the synchronized template grids.
               if( synchronizedDetailGrids == true && currentDataRowsCount != 0 )
                  this.UpdateSynchronizedRootGridTemplateBinding( currentDataRows[ 0 ] );

               m_detailGridTemplatesToUse.Clear();

               // Synchronized content: the master rebuilds its clones through the static helper,
               // while another grid clones each template with that template as synchronization
               // root, so every instance built from the clone shares the template's lists.
               if( newDetailGridSynchronizedContent == true )
               {
                  if( object.ReferenceEquals( this, updatedRootGrid ) )
                  {
                     // Rebuild the hierarchy tree from the template detail grids
                     DetailGrid.UpdateSynchronizedRootDetailGrids( this );
                  }
                  else
                  {
                     for( int i = 0; i < newListCount; i++ )
                     {
                        DetailGrid detailGridTemplate = detailGridList[ i ];
                        DetailGrid detailGridClone = detailGridTemplate.CreateInstance( detailGridTemplate );
                        detailGridClone.DetachFromTemplate( detailGridTemplate, true, null, false );

                        m_detailGridTemplatesToUse.Add( detailGridClone );
                     }
                  }
               }
               else
               {
                  // The hierarchy is not synchronized: create a new template and clone the rows setting
                  for( int i = 0; i < newListCount; i++ )
                  {
                     // Unsynchronized content: each clone owns its lists.
                     DetailGrid template = detailGridList[ i ];
                     DetailGrid link = template.CreateInstance( null );
                     link.DetachFromTemplate( template, true, null, false );

                     m_detailGridTemplatesToUse.Add( link );
                  }
               }

               // Each row's old detail grids are cleared without raising events and replaced by
               // new instances built from the in-use clones.
               if( currentDataRowsCount != 0 )
               {
                  // Use the first datarow to resolve the binding of the template grids.
                  if( synchronizedDetailGrids == false )
                     this.UpdateDetailGridTemplateBinding( currentDataRows[ 0 ] );

                  for( int i = 0; i < currentDataRowsCount; i++ )
                  {
                     DataRow currentDataRow = currentDataRows[ i ];
                     Collections.ReadOnlyDetailGridList oldDetailGridList = currentDataRow.GetDetailGridsCore();

                     if( oldDetailGridList != null )
                        ( ( Collections.StructuredDetailGridList )oldDetailGridList ).ClearWithoutRaisingEvent( currentDataRow.GetPaintable(), updatedRootGrid );

                     // Sub grids are binded to data
                     this.CreateDetailGrids( currentDataRow, newDetailGridSynchronizedContent );
                  }
               }
            }

            // Must update columns index.
            if( m_columnDisplayPositionChanged == true )
            {
               // Display positions changed during the rebuild are resequenced once here.
               m_columnDisplayPositionChanged = false;
               m_columns.ResequenceColumnDisplayPosition( null, true );
            }

            // Detail grid has been refreshed at this point.
            m_detailGridCreated = true;
         }
         finally
         {
            // The reentrance flag and suspended layout are restored even when the rebuild throws.
            m_inUpdateDetailGrids = false;

            if( grid != null )
               grid.PaintManager.ResumeLayout();
         }
      }

      /// <summary>
      /// Rebuilds the group tree from m_groupTemplates and reinserts every data row. It throws
      /// while rows are being created or when grouping is already running, and in batch mode it
      /// only flags the rebuild for EndInit. A synchronized root refreshes its group clones and
      /// levels and then runs this on every instance at its position. Any other grid commits edits,
      /// clears its body, clones the templates, rebuilds the levels unless they are shared, inserts
      /// all rows, and then sorts groups and rows and raises GroupingUpdated.
      /// </summary>
      internal void UpdateGroupingOfMySelfAndSyncronizedChild( bool unbindSubGrid )
      {
         // If the datarow are being created while a method try to update
         if( m_dataManager.InCreateDataRows == true )
            throw new InvalidOperationException( "An attempt was made to update a group while data rows are being created." );

         // If doing the group inside the group
         if( m_inUpdateGrouping == true )
            throw new InvalidOperationException( "An attempt was made to update a group while it was already updating." );

         // See EndInit
         // Flag the grid so, the grouping are rebuild when EndInit is called.
         if( this.InBatchInitialization == true )
         {
            m_groupCreated = false;
            return;
         }

         GridControl grid = this.GridControl;

         if( this.IsSynchronizedRoot( null ) == true )
         {
            // The datarow belong to a Synchronized detail grid, update grouping
            // of child detail grid too.
            m_groupCreated = false;

            this.UpdateSynchronizedRootGrouping();

            // This update is rebinding datarows, view update must be suspended.
            if( grid != null )
               grid.PaintManager.SuspendLayout();

            try
            {
               this.UpdateGroupingOnSynchronizedDetailGrids( unbindSubGrid );
            }
            finally
            {
               if( grid != null )
                  grid.PaintManager.ResumeLayout();
            }
         }
         else
         {
            Row currentRow = null;

            // A current row anywhere below this grid is committed, since every row below it is
            // about to be reinserted.
            if( grid != null )
            {
               // Commit the current row if it belongs to this grid
               currentRow = grid.RootGrid.CurrentRow;

               if( currentRow != null && this.IsParentOf( currentRow ) )
                  grid.CommitCurrentRowAndCell( currentRow );
            }

            DataRow editedNewDataRow = m_dataManager.NewDataRow;

            if( editedNewDataRow != null && editedNewDataRow.IsBeingEdited == true )
               editedNewDataRow.EndEdit();

            // If committing left the current row detached from any grid, it is cleared.
            if( grid != null )
            {
               Row updatedFirstVisibleRow = grid.RootGrid.CurrentRow;

               if( updatedFirstVisibleRow != null && updatedFirstVisibleRow.ParentGrid == null )
               {
                  grid.RootGrid.SetCurrentRow( null, -1, true );
               }
            }

            // Refresh the grouping

            // Flag the grid for optimisation
            m_groupCreated = false;

            // Flag the re-grouping.
            m_inUpdateGrouping = true;
            
            // Purge cache
            if( m_groupsToNotifyOfSortChange != null )
               m_groupsToNotifyOfSortChange.Clear();

            // m_inUpdateGrouping, set just above, makes DataManager_DataRowsChanged ignore
            // notifications raised by the rebuild and makes CreateGroups append groups unsorted.
            if( grid != null )
               grid.PaintManager.SuspendLayout();

            try
            {
               // Sub-grids are unbound only when the caller asked for it, as the Reset
               // notification does.
               this.ClearGridBody( unbindSubGrid );

               // Update group according to the template group
               {
                  int count = m_groupTemplates.Count;

                  {
                     // Create a copy of new rootGroups, detach from this template.
                     m_groupTemplatesToUse.Clear();

                     for( int i = 0; i < count; i++ )
                     {
                        Group rootGroup = m_groupTemplates[ i ].CreateInstance();
                        m_groupTemplatesToUse.Add( rootGroup );

                        rootGroup.DetachFromTemplate( m_groupTemplates[ i ], true, null, false );
                     }

                     // Make groups represent the right level
                     if( this.IsSynchronizedDetail == false )
                     {
                        // Each level takes the sort direction of the column its group template
                        // groups by, or None when no column matches; for example, grouping by a
                        // descending column gives a descending level. Synchronized instances share
                        // the root's levels and leave them alone.
                        GroupLevel[] levels = new GroupLevel[ count ];

                        for( int i = 0; i < count; i++ )
                        {
                           Group rootGroup = m_groupTemplatesToUse[ i ];
                           Column column = m_columns[ rootGroup.GroupBy ];
                           SortDirection sortDirection = ( column == null ) ? SortDirection.None : column.SortDirection;

                           levels[ i ] = new GroupLevel( this, rootGroup, i, sortDirection );
                        }

                        m_groupLevels.InitFromArray( levels );
                     }

                     // Return horizontal scroll to zero if there is a change in the groupping
                     if( grid != null )
                        grid.ScrollManager.HorizontalScrollValue = 0;

                     // Create the grouping for all dataRow currently in the grid.
                     foreach( DataRow dataRow in m_dataManager.DataRows )
                        this.InsertDataRowInGroup( dataRow );

                     // Notification of data updated can be done outside the loop
                     this.InvokeGroupOnDataRowsChanged( this.Groups );

                     // The grid is marked built and notified once, after every group has been
                     // marked and notified from the deepest level up, instead of once per inserted
                     // row.
                     this.Built = true;
                     this.InvokeOnDataRowsChanged( EventArgs.Empty );
                  }

                  if( m_columnDisplayPositionChanged == true )
                  {
                     m_columnDisplayPositionChanged = false;
                     m_columns.ResequenceColumnDisplayPosition( null, true );
                  }

                  // The assignement of the maximum to the vertical scroll
                  // postition is done once, outside the loop above.
                  if( grid != null )
                     grid.ScrollManager.SetVerticalScrollMaximum( grid.RootGrid.PaintableRowCount );

                  // Grouping is complete; the sort passes below depend on this flag.
                  m_groupCreated = true;
               }
            }
            catch
            {
               // Clear the view when something wrong occured
               this.ClearGridBody( false );

               // The body is emptied so no partial tree stays visible, and the exception is
               // rethrown.
               throw;
            }
            finally
            {
               // The reentrance flag is cleared and layout resumed even on failure.
               m_inUpdateGrouping = false;

               if( grid != null )
                  grid.PaintManager.ResumeLayout();
            }

            // Data row can be sorted by any column in sub group.
            this.ResortGroups( -1, false );

            // Without sorted columns, rows stay in insertion order: the sort is flagged done, the
            // cache cleared and the current row moved to a valid place. Otherwise ResortDataRows
            // does all of this itself.
            if( m_sortedColumns.Count != 0 )
               this.ResortDataRows();
            else
            {
               // Flag the sort used for performance optimisation
               m_sortDataRowDone = true;

               // Update cache
               m_currentSort = null;

               // Move current row to valid location in the grid view.
               // Used when grouping is updated, no sorting where applied.
               this.MoveCurrentRowAndFirstVisibleRowIfInDataRowsOrGroups( true );
            }

            // If no column is current after regrouping, the first paintable column becomes current
            // and the current cell follows it.
            if( grid != null && grid.CurrentColumn == null )
            {
               grid.ResetCurrentColumnToFirstPaintableColumn();
               grid.RootGrid.SetCurrentCellToCurrentColumn();
            }

            this.OnGroupingUpdated( EventArgs.Empty );
         }
      }

      /// <summary>
      /// Scans the containing list forward from the position after this grid and returns the first
      /// grid that is paintable assuming its parent is; null when there is none or when the grid is
      /// in no list.
      /// </summary>
      internal DetailGrid GetNextPaintableSibling()
      {
         IStructuredList structuredList = this.ContainingList;

         if( structuredList == null )
            return null;

         for( int i = this.Index + 1; i < structuredList.Count; i++ )
         {
            DetailGrid detailGrid = ( structuredList[ i ] as DetailGrid );

            if( detailGrid.GetPaintableAssumingParentIsPaintable() == true )
               return detailGrid;
         }

         return null;
      }

      /// <summary>
      /// Same scan backward from the position before this grid.
      /// </summary>
      internal DetailGrid GetPreviousPaintableSibling()
      {
         IStructuredList structuredList = this.ContainingList;

         if( structuredList == null )
            return null;

         for( int i = this.Index - 1; i >= 0; i-- )
         {
            DetailGrid detailGrid = ( structuredList[ i ] as DetailGrid );

            if( detailGrid.GetPaintableAssumingParentIsPaintable() == true )
               return detailGrid;
         }

         return null;
      }

      /// <summary>
      /// Before the base detaches this grid, its column counts are taken back from the paint
      /// manager and its subtree unbound, along the template or instance path according to the list
      /// it is in. Nothing is done when no master grid is at the root.
      /// </summary>
      [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = ""
         + "00240000048000009400000006020000002400005253413100"
         + "0400000100010071E9D3E8FB4B521B04EA8F76D94C5FE65779"
         + "3FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD9"
         + "79E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555"
         + "F740961A969E5E411CA4567C73B471F32815041356C9A10630"
         + "9D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7"
         + "205DFD03D43B109583C2" )]
      internal override void ResetContainingListWithoutRaisingEvent( bool unbindSubGrid )
      {
         // Get the a root MasterView instance accros the master-detail hierarchy.
         MasterGrid rootGrid = this.GetRootGrid();

         if( rootGrid != null )
         {
            GridControl grid = rootGrid.GridControl;

            // Re-calculate the paintable column count.
            if( this.ContainingList.ListType == StructuredListType.Template )
               this.UpdateTemplatePaintableColumnCountAndBinding( grid.PaintManager, this.IsSynchronizedRoot( null ), true, this, -1 );
            else
               this.UpdatePaintableColumnCountAndBinding( grid.PaintManager, (this.IsSynchronizedDetail == false), true, this, -1 );
         }

         base.ResetContainingListWithoutRaisingEvent( unbindSubGrid );
      }

      /// <summary>
      /// Lets a child grid raise this grid's InitializingDetailGrid through the protected virtual
      /// method.
      /// </summary>
      internal void InvokeOnInitializingDetailGrid( InitializingDetailGridEventArgs e )
      {
         this.OnInitializingDetailGrid( e );
      }

      /// <summary>
      /// Lets the data layer raise AddingDataRow through the protected virtual method.
      /// </summary>
      internal void InvokeAddingDataRow( AddingDataRowEventArgs e )
      {
         this.OnAddingDataRow( e );
      }

      #region Private methods

      /// <summary>
      /// Sorts the rows inside every group by m_sortedColumns. In batch mode it only clears
      /// m_sortDataRowDone for EndInit, and a synchronized root sorts every instance at its
      /// position instead. When the new sort is the exact reverse of the cached one, the lists are
      /// reversed instead of sorted. Example: a previous sort of column 2 ascending and column 5
      /// descending followed by column 2 descending and column 5 ascending reverses every list,
      /// while adding or dropping a column forces a full sort.
      /// </summary>
      internal void ResortDataRows()
      {
         m_sortDataRowDone = false;

         // Optimisation: No sorting needed.
         if( this.InBatchInitialization == true )
            return;

         // One root group triggering multiple sub group to re-arange
         if( this.IsSynchronizedRoot( null ) == true )
         {
            // sorting will occur at the hierarchy level.
            this.ResortDataRowOnSynchronizedDetailGrids();
            m_sortDataRowDone = true;
            return;
         }

         Row currentRow = null;
         GridControl grid = this.GridControl;

         if( grid != null )
         {
            // Commit the current row if it belongs to this grid
            currentRow = grid.CurrentRow;

            // Only a current row owned directly by this grid is committed before its position
            // changes.
            if( currentRow != null && currentRow.ParentGrid == this )
               grid.CommitCurrentRowAndCell( currentRow );
         }

         // Sort the data
         if( m_dataManager.DataRows.Count != 0 )
         {
            // The last sort order is kept to determine if the sorting is the reverse of the previous sort.
            int sortedColumnCount = m_sortedColumns.Count;

            SortedColumnInfo[] columnsToSortBy = new SortedColumnInfo[ sortedColumnCount ];

            // reverseSort starts true only when a cached sort of the same length exists; the && in
            // the loop short-circuits, so the cache is read only in that case.
            bool reverseSort = ( ( m_currentSort != null ) && ( m_currentSort.Length == sortedColumnCount ) );

            for( int i = 0; i < sortedColumnCount; i++ )
            {
               Column column = m_sortedColumns[ i ];
               SortedColumnInfo info = new SortedColumnInfo( column.Index, column.SortDirection );
               columnsToSortBy[ i ] = info;

               reverseSort = ( reverseSort && m_currentSort[ i ].IsReverseOf( columnsToSortBy[ i ] ) );
            }

            if( reverseSort )
            {
               // Only reverse the order, do not sort the array to increase performance.
               this.ReverseDataRows( this );
            }
            else
            {
               // Create data stores for the type of the columns.
               this.InitDataStore( columnsToSortBy );

               // Do the sorting (recursive for all subgroups).
               SortDataRows( this, columnsToSortBy );

               // Release reference to the data store
               for( int i = 0; i < columnsToSortBy.Length; i++ )
               {
                  // The infos, now holding just column index and direction, are kept as the
                  // m_currentSort cache for the next reverse check.
                  columnsToSortBy[ i ].DataStore = null;
               }
            }
            // Update cache
            m_currentSort = columnsToSortBy;
         }
         else
         {
            // Update cache
            m_currentSort = null;
         }

         // Flag the sort used for performance optimisation.
         m_sortDataRowDone = true;

         // Update the view
         this.UpdateRectangles();

         // Reset the current row at the top of the data, so the paint manager will find the correct
         // current row.
         this.MoveCurrentRowAndFirstVisibleRowIfInDataRowsOrGroups( true );

         // Raised after layout and the current row have been updated.
         this.OnSorted( EventArgs.Empty );
      }

      /// <summary>
      /// Sorts the group lists of every level whose sorted flag is false, using that level's
      /// direction. groupLevelIndex marks one level dirty first, while -1 only sorts what is
      /// already dirty, and in batch mode nothing is sorted. The sorted flag is kept per grid,
      /// since the grid is passed to GetIsSorted and SetIsSorted, which lets synchronized instances
      /// share levels. A synchronized root runs this on every instance for each dirty level, then
      /// marks that level sorted for itself.
      /// </summary>
      internal void ResortGroups( int groupLevelIndex, bool resetFirstVisibleRowAndCurrentRow )
      {
         m_sortGroupDone = false;

         // Mark the group level out of order
         if( groupLevelIndex != -1 )
            m_groupLevels[ groupLevelIndex ].SetIsSorted( this, false );

         // Optimisation: No sorting needed.
         if( this.InBatchInitialization == true )
            return;

         // One root group triggering multiple sub group to re-arange
         if( this.IsSynchronizedRoot( null ) == true )
         {
            for( int i = 0; i < m_groupLevels.Count; i++ )
            {
               GroupLevel level = m_groupLevels[ i ];

               if( level.GetIsSorted( this ) == false )
               {
                  this.ResortGroupsOnSynchronizedDetailGrids( i, resetFirstVisibleRowAndCurrentRow );
                  level.SetIsSorted( this, true );
               }
            }

            m_sortGroupDone = true;
            return;
         }

         GridControl grid = this.GridControl;

         // The current row is committed whichever grid owns it, since reordering groups moves
         // rows.
         if( grid != null )
            grid.CommitCurrentRowAndCell( grid.RootGrid.CurrentRow );

         // Sort the groups of the levels that are not sorted
         for( int i = 0; i < m_groupLevels.Count; i++ )
         {
            GroupLevel level = m_groupLevels[ i ];

            if( level.GetIsSorted( this ) == false )
            {
               // SortGroup reorders the Groups list of each element whose Level equals the value
               // passed, so i - 1 targets the holders of level i's groups.
               this.SortGroup( this, i - 1, level.SortDirection );
               level.SetIsSorted( this, true );
            }
         }

         m_sortGroupDone = true;

         // Notify Group they need to recalc their summaries
         if( m_groupsToNotifyOfSortChange != null )
         {
            // Running statistics depend on the order of groups, so the registered groups reset
            // them.
            foreach( Group group in m_groupsToNotifyOfSortChange )
               group.ResetRunningStatFunctions();
         }

         // Move current row to valid location in the grid view.
         if( !m_inUpdateGrouping )
         {
            // During a grouping rebuild, layout and current row are left to the rebuild.
            this.UpdateRectangles();

            if( resetFirstVisibleRowAndCurrentRow )
               this.MoveCurrentRowAndFirstVisibleRowIfInDataRowsOrGroups( true );
         }
      }

      /// <summary>
      /// In batch mode the position is resequenced without changing visible indexes and flagged for
      /// a final resequence at EndInit; otherwise it is applied at once and the layout recomputed.
      /// </summary>
      internal void ColumnDisplayPositionChanged( Column column, bool enableVisibleIndexModification )
      {
         if( this.InBatchInitialization == true )
         {
            // Flag for autoupdate
            m_columnDisplayPositionChanged = true;

            // Set the DisplayPosition in the column.
            m_columns.ResequenceColumnDisplayPosition( column, false );

            // EndInit will occur later
            return;
         }

         m_columns.ResequenceColumnDisplayPosition( column, enableVisibleIndexModification );

         this.UpdateRectangles();
      }

      /// <summary>
      /// Adds a cell for the column to every kind of row that mirrors the column set: group
      /// templates of group-by rows, each template data row, every data row through the data
      /// manager, group templates and their in-use clones, and the grid's own rows through
      /// AddColumn. A synchronized root then pushes the change to all its instances, except while a
      /// template is being bound to a sample row. Layout is suspended throughout.
      /// </summary>
      internal void AddColumnToRows( Column column )
      {
         // Suspend layout while adding the column to the rows to prevent redraws.
         GridControl grid = this.GridControl;

         if( grid != null )
            grid.PaintManager.SuspendLayout();

         try
         {
            // Add cell to the template copy in the group rows
            if( m_groupByRowsToNotifyOfColumnChange != null )
            {
               int groupByRowCount = m_groupByRowsToNotifyOfColumnChange.Count;

               for( int i = 0; i < groupByRowCount; i++ )
                  ( ( GroupByRow )m_groupByRowsToNotifyOfColumnChange[ i ] ).GroupTemplate.AddColumn( column );
            }

            // Add cell to the template copy in the rows
            {
               int rowCount = m_dataRowTemplates.Count;

               for( int i = 0; i < rowCount; i++ )
               {
                  DataRow dataRow = ( m_dataRowTemplates[ i ] as DataRow );

                  if( dataRow != null )
                     dataRow.AddCell( column );
               }
            }

            // Add cell to each row
            m_dataManager.AddColumn( column );

            foreach( Group groupBase in m_groupTemplates )
               groupBase.AddColumn( column );

            foreach( Group groupBase in m_groupTemplatesToUse )
               groupBase.AddColumn( column );

            this.AddColumn( column );

            // Propagate new column to all child detail grids and all datarows
            if( this.IsSynchronizedRoot( null ) == true
               && this.DuringTemplateInitialization == false )
            {
               this.AddColumnToRowsOfSynchronizedDetailGrids( column );
            }
         }
         finally
         {
            if( grid != null )
               grid.PaintManager.ResumeLayout();
         }
      }

      /// <summary>
      /// Points the cells of template rows, group templates, their in-use clones and the grid's own
      /// rows at the given columns; used after columns are cloned so cells refer to the clones.
      /// </summary>
      internal void AssignNewColumnOnCellsOfRows( Column[] columns )
      {
         // Assign the new column to the rows and group rows
         {
            int dataRowTemplateCount = m_dataRowTemplates.Count;

            for( int i = 0; i < dataRowTemplateCount; i++ )
            {
               DataRow dataRow = ( m_dataRowTemplates[ i ] as DataRow );

               if( dataRow != null )
                  dataRow.AssignNewColumnOnCells( columns );
            }
         }

         // Associate the rows with the new column
         foreach( Group groupBase in m_groupTemplates )
            groupBase.AssignNewColumnOnCells( columns );

         // Associate the rows with the new column
         foreach( Group groupBase in m_groupTemplatesToUse )
            groupBase.AssignNewColumnOnCells( columns );

         this.AssignNewColumnOnCells( columns );
      }

      /// <summary>
      /// Mirror of AddColumnToRows: the column's cell is removed from the same set of rows in the
      /// same order, then from the synchronized instances when this grid is their root.
      /// </summary>
      internal void RemoveColumnFromRows( Column column )
      {
         // Suspend layout while removing the column from the rows to prevent redraws.
         GridControl grid = this.GridControl;

         if( grid != null )
            grid.PaintManager.SuspendLayout();

         try
         {
            // Remove cell from the template copy in the group rows
            if( m_groupByRowsToNotifyOfColumnChange != null )
            {
               int groupByRowCount = m_groupByRowsToNotifyOfColumnChange.Count;

               for( int i = 0; i < groupByRowCount; i++ )
                  ( ( GroupByRow )m_groupByRowsToNotifyOfColumnChange[ i ] ).GroupTemplate.RemoveColumn( column );
            }

            // Remove cell from the template copy in the rows
            {
               int rowCount = m_dataRowTemplates.Count;

               for( int i = 0; i < rowCount; i++ )
               {
                  DataRow dataRow = ( m_dataRowTemplates[ i ] as DataRow );

                  if( dataRow != null )
                     dataRow.RemoveCell( column );
               }
            }

            m_dataManager.RemoveColumn( column );

            foreach( Group groupBase in m_groupTemplates )
               groupBase.RemoveColumn( column );

            foreach( Group groupBase in m_groupTemplatesToUse )
               groupBase.RemoveColumn( column );

            this.RemoveColumn( column );

            // Propagate column removal to all child detail grids and all datarows
            if( this.IsSynchronizedRoot( null ) == true
               && this.DuringTemplateInitialization == false )
            {
               this.RemoveColumnFromRowsOfSynchronizedDetailGrids( column );
            }
         }
         finally
         {
            if( grid != null )
               grid.PaintManager.ResumeLayout();
         }
      }


      /// <summary>
      /// Starts from the grid owning the row's list and climbs ParentGrid links; true when this
      /// grid is that grid or any ancestor of it, so a row directly in this grid counts.
      /// </summary>
      internal bool IsParentOf( Row row )
      {
         for( DetailGrid testedGrid = Row.GetParentGridFromContainingList( row.ContainingList ); testedGrid != null; testedGrid = testedGrid.ParentGrid )
         {
            if( object.ReferenceEquals( testedGrid, this ) )
               return true;
         }

         return false;
      }

      /// <summary>
      /// Wraps the column in event arguments and raises ColumnAdded.
      /// </summary>
      internal void InvokeColumnAdded( Column column )
      {
         ColumnAddedEventArgs colAdd = new ColumnAddedEventArgs( column );
         this.OnColumnAdded( colAdd );
      }
           
      /// <summary>
      /// Raises ColumnRemoved with the column and the index it had in the list.
      /// </summary>
      internal void InvokeColumnRemoved( Column column, int index )
      {
         ColumnRemovedEventArgs colRemoved = new ColumnRemovedEventArgs( column, index );
         this.OnColumnRemoved( colRemoved );
      }
      #endregion

      /// <summary>
      /// Clears the grouping and sort flags and the sort cache so everything is rebuilt later,
      /// marks the grid unbuilt, and empties the sorted rows and the group tree, which also empties
      /// sub-groups. unbindSubGrid is passed to both clears.
      /// </summary>
      internal void ClearGridBodyWithoutRaisingEvent( bool unbindSubGrid )
      {
         // Reset layout variabled
         m_groupCreated = false;
         m_sortGroupDone = false;
         m_sortDataRowDone = false;
         m_currentSort = null;

         // Tell the view something changed
         this.Built = false;

         this.SortedDataRows.ClearWithoutRaisingEvent( unbindSubGrid );

         // Clear the root group list, this also clear the sub group lists.
         ( ( Collections.StructuredGroupList )this.Groups ).ClearWithoutRaisingEvent( unbindSubGrid );
      }

      #region private/internal member

      /// <summary>
      /// Walks a template subtree depth-first through both the user templates and the in-use clones
      /// of each grid, handling children before their parent. For each grid it can pass its
      /// scrolling column count with offset (1 when attaching, -1 when detaching) to the paint
      /// manager, and can unbind its data manager without raising events.
      /// </summary>
      private void UpdateTemplatePaintableColumnCountAndBinding( PaintManager paintManager, bool updatePaintableColumnCount, bool unbindFromDataSource, DetailGrid detailGrid, int offset )
      {
         // Update the paintable column count for all grid (recursion)
         Collections.DetailGridList gridList = detailGrid.DetailGridTemplates;
         int gridCount = gridList.Count;

         for( int i = 0; i < gridCount; i++ )
            this.UpdateTemplatePaintableColumnCountAndBinding( paintManager, updatePaintableColumnCount, unbindFromDataSource, gridList[ i ], offset );

         gridList = detailGrid.m_detailGridTemplatesToUse;
         gridCount = gridList.Count;

         for( int i = 0; i < gridCount; i++ )
            this.UpdateTemplatePaintableColumnCountAndBinding( paintManager, updatePaintableColumnCount, unbindFromDataSource, gridList[ i ], offset );

         // Update the paintable column count for this grid
         if( updatePaintableColumnCount )
           paintManager.OffsetPaintableColumnCount( detailGrid.m_columns.PaintableScrollingColumnCount, offset );

         if( unbindFromDataSource )
           detailGrid.m_dataManager.UnbindFromDataSourceWithoutRaisingEvent();
      }

      /// <summary>
      /// Instance version of the walk, going through each data row's detail grids; the row loop is
      /// skipped entirely for a grid that has no in-use detail templates.
      /// </summary>
      private void UpdatePaintableColumnCountAndBinding( PaintManager paintManager, bool updatePaintableColumnCount, bool unbindFromDataSource, DetailGrid detailGrid, int offset )
      {
         // Update the paintable column count for all grid (recursion)
         // If the grid do not have any detail grids, do not enter the loop at all.
         if( detailGrid.HaveDetailGrids )
         {
         Collections.DataRowList dataRows = detailGrid.GetDataRowsCore();
         int dataRowCount = dataRows.Count;

         for( int dataRowIndex = 0; dataRowIndex < dataRowCount; dataRowIndex++ )
         {
            Collections.ReadOnlyDetailGridList detailGrids = dataRows[ dataRowIndex ].GetDetailGridsCore();
            int detailGridCount = ( detailGrids == null ) ? 0 : detailGrids.Count;

            for( int detailGridIndex = 0; detailGridIndex < detailGridCount; detailGridIndex++ )
               this.UpdatePaintableColumnCountAndBinding( paintManager, updatePaintableColumnCount, unbindFromDataSource, detailGrids[ detailGridIndex ], offset );
         }
         }

         // Update the paintable column count for this grid
         if( updatePaintableColumnCount )
            paintManager.OffsetPaintableColumnCount( detailGrid.m_columns.PaintableScrollingColumnCount, offset );

         if( unbindFromDataSource )
            detailGrid.m_dataManager.UnbindFromDataSourceWithoutRaisingEvent();
      }

      /// <summary>
      /// if the currrent cell/row are no longer valid move it to the first valid row &gt;= the previously
      /// current, if the first visible cell is no longer valid, make it the first &gt; the previously first (which also apply
      /// for the current row.
      /// </summary>
      private void MoveCurrentRowAndFirstVisibleRowIfInDataRowsOrGroups( bool setCurrentRowToFirstDataRow )
      {
         // Nothing moves without a master grid at the root. When this grid is the master itself,
         // the first visible row and current row are reset outright.
         MasterGrid rootGrid = this.GetRootGrid();

         if( rootGrid != null )
         {
            PaintManager paintManager = rootGrid.GridControl.PaintManager;
            bool needToResetFirstVisibleRowAndCurrentRow = ( object.ReferenceEquals( rootGrid, this ) );

            // Test first visible row
            Row firstRow = paintManager.FirstVisibleBodyRow;

            // First visible row: if it lies in this grid's data lists or in a descendant grid, the
            // view jumps to the data row owning that row's grid when that row is paintable, and
            // otherwise a full reset is requested. A row in this grid's own header or footer lists
            // stays where it is.
            if( needToResetFirstVisibleRowAndCurrentRow == false && firstRow != null )
            {
               for( DetailGrid topParentObject = firstRow.ParentGrid; topParentObject != null; topParentObject = topParentObject.ParentGrid )
               {
                  if( object.ReferenceEquals( topParentObject, this ) )
                  {
                     if( firstRow.ParentGroup == this && firstRow.ContainingList.ListType != StructuredListType.Data )
                     {
                        // Top parent found
                        break;
                     }
                     else
                     {
                        DataRow rowParentRow = firstRow.ParentGrid.ParentDataRow;

                        // If this DataRow's paintable
                        if( rowParentRow != null && rowParentRow.GetPaintable() )
                        {
                           // Bring the parent row into view
                           paintManager.SetFirstVisibleBodyRow( rowParentRow, paintManager.GetRowPaintIndexFromTop( rowParentRow ) );

                           // Top parent found
                           break;
                        }
                        else
                        {
                           needToResetFirstVisibleRowAndCurrentRow = true;

                           // Top parent found
                           break;
                        }
                     }
                  }
               }
            }

            // Test current row
            Row currentRow = rootGrid.CurrentRow;

            // The current row is checked the same way. When its owning row is paintable, the new
            // current row is the first currentable data row (when requested), otherwise the first
            // currentable row, falling back to the owning row, and the selection is refreshed from
            // it.
            if( needToResetFirstVisibleRowAndCurrentRow == false && currentRow != null )
            {
               for( DetailGrid topParentObject = currentRow.ParentGrid; topParentObject != null; topParentObject = topParentObject.ParentGrid )
               {
                  if( object.ReferenceEquals( topParentObject, this ) )
                  {
                     if( currentRow.ParentGroup == this && currentRow.ContainingList.ListType != StructuredListType.Data )
                     {
                        // Top parent found
                        break;
                     }
                     else
                     {
                        DataRow currentRowParentRow = currentRow.ParentGrid.ParentDataRow;

                        // If this DataRow's paintable, select a valid current row.
                        if( currentRowParentRow != null && currentRowParentRow.GetPaintable() )
                        {
                           Row selectedCurrentRow = null;
                           int selectedCurrentRowIndex = 0;

                           if( setCurrentRowToFirstDataRow == true )
                           {
                              this.CalculateFirstCurrentableDataRow( ref selectedCurrentRow, ref selectedCurrentRowIndex );

                              if( selectedCurrentRow == null )
                              {
                                 selectedCurrentRowIndex = 0;
                                 selectedCurrentRow = this.GetFirstRow( RowState.Currentable, ref selectedCurrentRowIndex );
                              }
                           }

                           // Resynchronise the master grid (select a valid row for the current DataRow)
                           if( selectedCurrentRow == null )
                              selectedCurrentRow = currentRowParentRow;

                           rootGrid.SetCurrentRow( selectedCurrentRow, paintManager.GetRowPaintIndex( selectedCurrentRow, false ), true );
                           rootGrid.RefreshSelectionAfterMove( Keys.None, Keys.None, selectedCurrentRow );

                           // Top parent found
                           break;
                        }
                        else
                        {
                           needToResetFirstVisibleRowAndCurrentRow = true;

                           // Top parent found
                           break;
                        }
                     }
                  }
               }
            }

            // Reset the first visible/current row in the master grid view
            if( needToResetFirstVisibleRowAndCurrentRow == true )
            {
               // Used when no valid replacement could be found above.
               rootGrid.GridControl.ResetFirstVisibleBodyRowAndCurrentRow();
            }
         }
      }

      /// <summary>
      /// Root-only part of a grouping rebuild: clones the group templates into the in-use list and
      /// rebuilds the shared levels with each grouped column's direction, without touching any
      /// rows. It runs only while m_groupCreated is false and then sets it.
      /// </summary>
      private void UpdateSynchronizedRootGrouping()
      {
         if( m_groupCreated == false )
         {
            int newRootGroupCount = m_groupTemplates.Count;

            GroupLevel[] levels = new GroupLevel[ newRootGroupCount ];

            m_groupTemplatesToUse.Clear();

            for( int i = 0; i < newRootGroupCount; i++ )
            {
               Group rootGroup = m_groupTemplates[ i ].CreateInstance();
               rootGroup.DetachFromTemplate( m_groupTemplates[ i ], true, null, false );

               m_groupTemplatesToUse.Add( rootGroup );

               Column column = m_columns[ rootGroup.GroupBy ];
               SortDirection sortDirection = ( ( column == null ) ? SortDirection.None : column.SortDirection );

               levels[ i ] = new GroupLevel( this, rootGroup, i, sortDirection );
            }

            m_groupLevels.InitFromArray( levels );

            m_groupCreated = true;
         }
      }

      /// <summary>
      /// For each in-use template clone of the synchronized root that has no data source and is not
      /// bound but has a DataMember, binds it to that field's value in the sample row with
      /// DuringTemplateInitialization set, so column changes are not pushed to instances. After
      /// that it sets the data manager back to the original null source and the DataMember without
      /// raising events. Null sample rows throw.
      /// </summary>
      private void UpdateSynchronizedRootGridTemplateBinding( DataRow dataRowSample )
      {
         if( dataRowSample == null )
            throw new ArgumentNullException( "dataRowSample" );

         Collections.DetailGridTemplateList detailGridList = this.SynchronizedRootGrid.m_detailGridTemplatesToUse;
         int detailGridCount = detailGridList.Count;

         for( int i = 0; i < detailGridCount; i++ )
         {
            DetailGrid templateDetailGrid = detailGridList[ i ];

            object dataSource = templateDetailGrid.DataSource;

            // Check if the user explicitly defined the datasource of this detail grid.
            // if not, we automatically set it from the underlying data row cell value
            if( dataSource == null && !templateDetailGrid.m_dataManager.Bound )
            {
               string dataMember = templateDetailGrid.DataMember;

               // An empty DataMember gives no field to look up, so that clone is left untouched.
               if( dataMember != string.Empty )
               {
                  templateDetailGrid.DuringTemplateInitialization = true;

                  try
                  {
                     // This call raises an event, but the datasource has to be set anyway
                     templateDetailGrid.SetDataBinding( dataRowSample.Cells[ dataMember ].Value, null );
                  }
                  finally
                  {
                     templateDetailGrid.DuringTemplateInitialization = false;
                  }

                  templateDetailGrid.DataManager.SetDataBindingWithoutRaisingEvent( dataSource, dataMember );
               }
            }
         }
      }

      /// <summary>
      /// Same sample-row binding for this grid's own in-use clones; null sample rows throw.
      /// </summary>
      private void UpdateDetailGridTemplateBinding( DataRow dataRowSample )
      {
         if( dataRowSample == null )
            throw new ArgumentNullException( "dataRowSample" );

         int childCount = m_detailGridTemplatesToUse.Count;

         for( int i = 0; i < childCount; i++ )
         {
            DetailGrid childDetailGrid = m_detailGridTemplatesToUse[ i ];

            object dataSource = childDetailGrid.DataSource;

            // Check if the user explicitly defined the datasource of this detail grid.
            // if not, we automatically set if from the underlying data row cell value
            if( dataSource == null && !childDetailGrid.m_dataManager.Bound )
            {
               string dataMember = childDetailGrid.DataMember;

               if( dataMember != string.Empty )
               {
                  childDetailGrid.DuringTemplateInitialization = true;

                  try
                  {
                     childDetailGrid.SetDataBinding( dataRowSample.Cells[ dataMember ].Value, null );
                  }
                  finally
                  {
                     childDetailGrid.DuringTemplateInitialization = false;
                  }

                  childDetailGrid.DataManager.SetDataBindingWithoutRaisingEvent( dataSource, dataMember );
               }
            }

         }

      }

      /// <summary>
      /// Groups with an empty GroupBy are skipped. Otherwise it throws, naming the field, when the
      /// column does not exist or cannot be grouped; it runs before any state changes, so a failure
      /// leaves the grid as it was.
      /// </summary>
      private void ValidateGroupTemplates()
      {
         // Make sure the groups are setup correctly before attempting to build the grid.
         foreach( Group group in m_groupTemplates )
         {
            if( group.GroupBy == string.Empty )
               continue;

            Column column = m_columns[ group.GroupBy ];

            if( column == null )
               throw new InvalidOperationException( "An attempt was made to group on a non-existing column. Fieldname : " + group.GroupBy + "." );

            if( column.CanBeGrouped == false )
               throw new InvalidOperationException( "An attempt was made to group on a column whose CanBeGrouped property is set to false. Fieldname : " + column.FieldName + "." );
         }
      }

      /// <summary>
      /// Builds the index path from the master grid down to this synchronized root by inserting
      /// each step's Index at the front, which is its position in the parent's in-use list and also
      /// the position of the matching instance in each row's detail grids. Example: the second
      /// template under the first template of the master gives the path 0, 1. The loop stops at the
      /// master grid, where the recursive walk starts.
      /// </summary>
      private void AddColumnToRowsOfSynchronizedDetailGrids( Column column )
      {
         // Generate all the detail grid occurence
         System.Collections.ArrayList detailGridIndexes = new System.Collections.ArrayList( 4 );
         DetailGrid detailGrid = this;

         while( detailGrid != null && !( detailGrid is MasterGrid ) )
         {
            detailGridIndexes.Insert( 0, detailGrid.Index );
            detailGrid = detailGrid.ParentGrid;
         }

         // Do the required changes
         if( detailGridIndexes.Count != 0 )
            AddColumnToRowsOfSynchronizedDetailGrids( column, detailGrid, detailGridIndexes, 0 );
      }

      /// <summary>
      /// At each level the walk visits every data row of the current grid and follows the detail
      /// grid at that level's path index; once the path is used up, the reached instance gets the
      /// column.
      /// </summary>
      private void AddColumnToRowsOfSynchronizedDetailGrids( Column column, DetailGrid currentDetailGrid, System.Collections.ArrayList detailGridIndex, int currentLevel )
      {
         if( currentLevel != detailGridIndex.Count )
         {
            Collections.ReadOnlyDataRowList dataRows = currentDetailGrid.GetDataRowsCore();
            int dataRowCount = dataRows.Count;
            int nextLevel = currentLevel + 1;

            for( int i = 0; i < dataRowCount; i++ )
            {
               Collections.ReadOnlyDetailGridList detailGridToPropagate = dataRows[ i ].GetDetailGridsCore();

               DetailGrid detailGridToPropagateFromDataRowPointedAt_i = ( detailGridToPropagate == null ) ? null : detailGridToPropagate[ ( int )( detailGridIndex[ currentLevel ] ) ];
               this.AddColumnToRowsOfSynchronizedDetailGrids( column, detailGridToPropagateFromDataRowPointedAt_i, detailGridIndex, nextLevel );
            }
         }
         else
         {
            currentDetailGrid.AddColumnToRows( column );
         }
      }

      /// <summary>
      /// Same index path as for adding a column, used to reach every instance that must lose the
      /// column.
      /// </summary>
      private void RemoveColumnFromRowsOfSynchronizedDetailGrids( Column column )
      {
         // Generate all the detail grid occurence
         System.Collections.ArrayList detailGridIndexes = new System.Collections.ArrayList( 4 );
         DetailGrid detailGrid = this;

         while( detailGrid != null && !( detailGrid is MasterGrid ) )
         {
            detailGridIndexes.Insert( 0, detailGrid.Index );
            detailGrid = detailGrid.ParentGrid;
         }

         // Do the required changes
         if( detailGridIndexes.Count != 0 )
            RemoveColumnFromRowsOfSynchronizedDetailGrids( column, detailGrid, detailGridIndexes, 0 );
      }

      /// <summary>
      /// Visits instances level by level along the path and removes the column's cells from each
      /// one reached at the end.
      /// </summary>
      private void RemoveColumnFromRowsOfSynchronizedDetailGrids( Column column, DetailGrid currentDetailGrid, System.Collections.ArrayList detailGridIndex, int currentLevel )
      {
         if( currentLevel != detailGridIndex.Count )
         {
            Collections.ReadOnlyDataRowList dataRows = currentDetailGrid.GetDataRowsCore();
            int dataRowCount = dataRows.Count;
            int nextLevel = currentLevel + 1;

            for( int i = 0; i < dataRowCount; i++ )
            {
               Collections.ReadOnlyDetailGridList detailGridToPropagate = dataRows[ i ].GetDetailGridsCore();

               DetailGrid detailGridToPropagateFromDataRowPointedAt_i = ( detailGridToPropagate == null ) ? null : detailGridToPropagate[ ( int )( detailGridIndex[ currentLevel ] ) ];
               RemoveColumnFromRowsOfSynchronizedDetailGrids( column, detailGridToPropagateFromDataRowPointedAt_i, detailGridIndex, nextLevel );
            }
         }
         else
         {
            currentDetailGrid.RemoveColumnFromRows( column );
         }
      }

      /// <summary>
      /// Same index path, used to rebuild the detail grids of every instance that mirrors this
      /// root.
      /// </summary>
      private void UpdateDetailGridsOnSynchronizedDetailGrids()
      {
         // Generate all the detail grid occurence
         System.Collections.ArrayList detailGridIndexes = new System.Collections.ArrayList( 4 );
         DetailGrid detailGrid = this;

         while( detailGrid != null && !( detailGrid is MasterGrid ) )
         {
            detailGridIndexes.Insert( 0, detailGrid.Index );
            detailGrid = detailGrid.ParentGrid;
         }

         // Do the required changes
         if( detailGridIndexes.Count != 0 )
            UpdateDetailGridsOnSynchronizedDetailGrids( detailGrid, detailGridIndexes, 0 );
      }

      /// <summary>
      /// Each instance reached at the end of the path rebuilds its own detail grids; an instance
      /// that is itself a synchronized root would recurse further.
      /// </summary>
      private void UpdateDetailGridsOnSynchronizedDetailGrids( DetailGrid currentDetailGrid, System.Collections.ArrayList detailGridIndex, int currentLevel )
      {
         if( currentLevel != detailGridIndex.Count )
         {
            Collections.ReadOnlyDataRowList dataRows = currentDetailGrid.GetDataRowsCore();
            int dataRowCount = dataRows.Count;
            int nextLevel = currentLevel + 1;

            for( int i = 0; i < dataRowCount; i++ )
            {
               Collections.ReadOnlyDetailGridList detailGridToPropagate = dataRows[ i ].GetDetailGridsCore();

               DetailGrid detailGridToPropagateFromDataRowPointedAt_i = ( detailGridToPropagate == null ) ? null : detailGridToPropagate[ ( int )( detailGridIndex[ currentLevel ] ) ];
               this.UpdateDetailGridsOnSynchronizedDetailGrids( detailGridToPropagateFromDataRowPointedAt_i, detailGridIndex, nextLevel );
            }
         }
         else
         {
            currentDetailGrid.UpdateDetailGridsOfMySelfAndSyncronizedChild();
         }
      }

      /// <summary>
      /// Same index path, used to regroup every instance that mirrors this root.
      /// </summary>
      private void UpdateGroupingOnSynchronizedDetailGrids( bool unbindSubGrid )
      {
         // Generate all the detail grid occurence
         System.Collections.ArrayList detailGridIndexes = new System.Collections.ArrayList( 4 );
         DetailGrid detailGrid = this;

         while( detailGrid != null && !( detailGrid is MasterGrid ) )
         {
            detailGridIndexes.Insert( 0, detailGrid.Index );
            detailGrid = detailGrid.ParentGrid;
         }

         // Do the required changes
         if( detailGridIndexes.Count != 0 )
            UpdateGroupingOnSynchronizedDetailGrids( unbindSubGrid, detailGrid, detailGridIndexes, 0 );

      }

      /// <summary>
      /// Each instance reached at the end of the path rebuilds its grouping, with sub-grids unbound
      /// when requested.
      /// </summary>
      private void UpdateGroupingOnSynchronizedDetailGrids( bool unbindSubGrid, DetailGrid currentDetailGrid, System.Collections.ArrayList detailGridIndex, int currentLevel )
      {
         if( currentLevel != detailGridIndex.Count )
         {
            Collections.ReadOnlyDataRowList dataRows = currentDetailGrid.GetDataRowsCore();
            int dataRowCount = dataRows.Count;
            int nextLevel = currentLevel + 1;

            for( int i = 0; i < dataRowCount; i++ )
            {
               Collections.ReadOnlyDetailGridList detailGridToPropagate = dataRows[ i ].GetDetailGridsCore();

               DetailGrid detailGridToPropagateFromDataRowPointedAt_i = ( detailGridToPropagate == null ) ? null : detailGridToPropagate[ ( int )( detailGridIndex[ currentLevel ] ) ];
               UpdateGroupingOnSynchronizedDetailGrids( unbindSubGrid, detailGridToPropagateFromDataRowPointedAt_i, detailGridIndex, nextLevel );
            }
         }
         else
         {
            currentDetailGrid.UpdateGroupingOfMySelfAndSyncronizedChild( unbindSubGrid );
         }
      }

      /// <summary>
      /// Same index path, used to sort the rows of every instance that mirrors this root.
      /// </summary>
      private void ResortDataRowOnSynchronizedDetailGrids()
      {
         // Generate all the detail grid occurence
         System.Collections.ArrayList detailGridIndexes = new System.Collections.ArrayList( 4 );
         DetailGrid detailGrid = this;

         while( detailGrid != null && !( detailGrid is MasterGrid ) )
         {
            detailGridIndexes.Insert( 0, detailGrid.Index );
            detailGrid = detailGrid.ParentGrid;
         }

         // Do the required changes
         if( detailGridIndexes.Count != 0 )
            ResortDataRowOnSynchronizedDetailGrids( detailGrid, detailGridIndexes, 0 );

      }

      /// <summary>
      /// Each instance reached at the end of the path sorts its own rows.
      /// </summary>
      private void ResortDataRowOnSynchronizedDetailGrids( DetailGrid currentDetailGrid, System.Collections.ArrayList detailGridIndex, int currentLevel )
      {
         if( currentLevel != detailGridIndex.Count )
         {
            Collections.ReadOnlyDataRowList dataRows = currentDetailGrid.GetDataRowsCore();
            int dataRowCount = dataRows.Count;
            int nextLevel = currentLevel + 1;

            for( int i = 0; i < dataRowCount; i++ )
            {
               Collections.ReadOnlyDetailGridList detailGridToPropagate = dataRows[ i ].GetDetailGridsCore();

               DetailGrid detailGridToPropagateFromDataRowPointedAt_i = ( detailGridToPropagate == null ) ? null : detailGridToPropagate[ ( int )( detailGridIndex[ currentLevel ] ) ];
               ResortDataRowOnSynchronizedDetailGrids( detailGridToPropagateFromDataRowPointedAt_i, detailGridIndex, nextLevel );
            }
         }
         else
         {
            currentDetailGrid.ResortDataRows();
         }
      }

      /// <summary>
      /// Same index path, used to sort one group level in every instance that mirrors this root.
      /// </summary>
      private void ResortGroupsOnSynchronizedDetailGrids( int groupLevelIndex, bool resetFirstVisibleRowAndCurrentRow )
      {
         // Generate all the detail grid occurence
         System.Collections.ArrayList detailGridIndexes = new System.Collections.ArrayList( 4 );
         DetailGrid detailGrid = this;

         while( detailGrid != null && !( detailGrid is MasterGrid ) )
         {
            detailGridIndexes.Insert( 0, detailGrid.Index );
            detailGrid = detailGrid.ParentGrid;
         }

         // Do the required changes
         if( detailGridIndexes.Count != 0 )
            ResortGroupsOnSynchronizedDetailGrids( groupLevelIndex, resetFirstVisibleRowAndCurrentRow, detailGrid, detailGridIndexes, 0 );
      }

      /// <summary>
      /// Each instance reached at the end of the path marks the level dirty and sorts it.
      /// </summary>
      private void ResortGroupsOnSynchronizedDetailGrids( int groupLevelIndex, bool resetFirstVisibleRowAndCurrentRow, DetailGrid currentDetailGrid, System.Collections.ArrayList detailGridIndex, int currentLevel )
      {
         if( currentLevel != detailGridIndex.Count )
         {
            Collections.ReadOnlyDataRowList dataRows = currentDetailGrid.GetDataRowsCore();
            int dataRowCount = dataRows.Count;
            int nextLevel = currentLevel + 1;

            for( int i = 0; i < dataRowCount; i++ )
            {
               Collections.ReadOnlyDetailGridList detailGridToPropagate = dataRows[ i ].GetDetailGridsCore();

               DetailGrid detailGridToPropagateFromDataRowPointedAt_i = ( detailGridToPropagate == null ) ? null : detailGridToPropagate[ ( int )( detailGridIndex[ currentLevel ] ) ];
               ResortGroupsOnSynchronizedDetailGrids( groupLevelIndex, resetFirstVisibleRowAndCurrentRow, detailGridToPropagateFromDataRowPointedAt_i, detailGridIndex, nextLevel );
            }
         }
         else
         {
            currentDetailGrid.ResortGroups( groupLevelIndex, resetFirstVisibleRowAndCurrentRow );
         }
      }

      /// <summary>
      /// Adds one new instance per in-use template to the row's detail grids and lets the parent's
      /// handlers initialize each one. Synchronized instances take the template's own column owner
      /// as their root, so they all share one column set; unsynchronized ones own their lists.
      /// </summary>
      private void CreateDetailGrids( DataRow dataRow, bool synchronizeDetailGrids )
      {
         int detailGridTemplateCount = m_detailGridTemplatesToUse.Count;

         if( synchronizeDetailGrids == true )
         {
            for( int i = 0; i < detailGridTemplateCount; i++ )
            {
               DetailGrid detailGridTemplate = m_detailGridTemplatesToUse[ i ];
               DetailGrid newDetailGrid = detailGridTemplate.CreateInstance( detailGridTemplate.SynchronizedRootGrid );

               dataRow.DetailGrids.InternalAdd( newDetailGrid );
               newDetailGrid.Initialize();
            }
         }
         else
         {
            for( int i = 0; i < detailGridTemplateCount; i++ )
            {
               DetailGrid detailGrid = m_detailGridTemplatesToUse[ i ].CreateInstance( null );

               dataRow.DetailGrids.InternalAdd( detailGrid );
               detailGrid.Initialize();
            }
         }
      }

      /// <summary>
      /// Puts the parent grid in batch mode as well, so it defers its own rebuilds while this child
      /// initializes. When the parent link is not set yet but the grid sits in a data row, that
      /// row's grid is used.
      /// </summary>
      private void BeginParentGridInit()
      {
         DetailGrid parentGrid = this.ParentGrid;

         if( parentGrid != null )
         {
            parentGrid.BeginInit();
         }
         else
         {
            // Handle detail grid the has a null parent but still a DataRow pointer
            IStructuredList structuredList = this.ContainingList;
            GridElement containingGridElement = ( structuredList == null ? null : structuredList.Parent );

            if( containingGridElement != null )
            {
               DataRow containingDataRow = ( containingGridElement as DataRow );

               if( containingDataRow != null )
               {
                  parentGrid = containingDataRow.ParentGrid;

                  if( parentGrid != null )
                  {
                     parentGrid.BeginInit();
                  }
               }
            }
         }
      }

      /// <summary>
      /// Mirror of BeginParentGridInit; it must reach the same grid so that the parent's counter
      /// stays balanced.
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
            // Handle detail grid the has a null parent but still a DataRow pointer
            IStructuredList structuredList = this.ContainingList;
            GridElement containingGridElement = ( structuredList == null ? null : structuredList.Parent );

            if( containingGridElement != null )
            {
               DataRow containingDataRow = ( containingGridElement as DataRow );

               if( containingDataRow != null )
               {
                  parentGrid = containingDataRow.ParentGrid;

                  if( parentGrid != null )
                  {
                     parentGrid.EndInit();
                  }
               }
            }
         }
      }

      /// <summary>
      /// Descends through the group tree until reaching elements at the requested level, then sorts
      /// each one's child groups; lists with fewer than two groups are left as they are.
      /// </summary>
      private void SortGroup( GroupBase currentGroup, int groupLevel, SortDirection sortDirection )
      {
         if( currentGroup.Level < groupLevel )
         {
            foreach( Group group in currentGroup.Groups )
               this.SortGroup( group, groupLevel, sortDirection );
         }
         else if( currentGroup.Level == groupLevel && currentGroup.Groups.Count > 1 )
         {
            ( ( Collections.StructuredGroupList )currentGroup.Groups ).Sort( sortDirection );
         }
      }

      // Recursively reverse data rows
      private void ReverseDataRows( GroupBase group )
      {
         // Children are reversed before the group's own rows; lists with fewer than two rows are
         // left alone.
         foreach( Group subGroup in group.Groups )
         {
            this.ReverseDataRows( subGroup );
         }

         if( group.SortedDataRows.Count > 1 )
         {
            group.SortedDataRows.Reverse();
         }
      }

      // Recursively sort data rows
      private void SortDataRows( GroupBase group, SortedColumnInfo[] sortColumns )
      {
         // Sub-groups are sorted first, then this group's own rows, all with the same sort
         // columns.
         foreach( Group subGroup in group.Groups )
         {
            this.SortDataRows( subGroup, sortColumns );
         }

         if( group.SortedDataRows.Count > 1 )
         {
            group.SortedDataRows.Sort( this, sortColumns );
         }
      }

      /// <summary>
      /// Marks groups built and notifies them from the deepest level up, so a group is notified
      /// only after its sub-groups.
      /// </summary>
      private void InvokeGroupOnDataRowsChanged( Collections.ReadOnlyGroupList groups )
      {
         foreach( Group currentGroup in groups )
         {
            if( currentGroup.Groups.Count != 0 )
               this.InvokeGroupOnDataRowsChanged( currentGroup.Groups );

            currentGroup.Built = true;
            currentGroup.InvokeOnDataRowsChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// Places one row: computes its key for every level, finds or creates the path of groups,
      /// then inserts into the innermost group's sorted rows. With built grouping the row goes to
      /// its sorted position, or during batch initialization to the end with the sort flagged
      /// stale. During a rebuild (m_groupCreated false) it is appended and sorted later in one
      /// pass. With no levels the grid itself holds the row.
      /// </summary>
      private void InsertDataRowInGroup( DataRow dataRow )
      {
         GroupBase parentGroup = this;

         if( m_groupLevels.Count != 0 )
         {
            GroupKeyList groupKeys = new GroupKeyList();

            // Calculate the group key for each level
            this.CalculateGroupKey( dataRow, groupKeys );

            // Generate the required parent structured
            this.CreateGroups( dataRow, groupKeys, out parentGroup );
         }

         // If the grouping was created, sort the datarow,
         //otherwise, just add the data row.
         if( m_groupCreated )
         {
            int sortIndex;

            if( !this.InBatchInitialization )
            {
               sortIndex = parentGroup.SortedDataRows.CalculateSortIndex( this, m_sortedColumns, -1, dataRow );
            }
            else
            {
               sortIndex = parentGroup.SortedDataRows.Count;

               // Flag the sort used for performance optimisation
               m_sortDataRowDone = false;

               // Update cache
               m_currentSort = null;
            }

            parentGroup.SortedDataRows.InternalInsert( sortIndex, dataRow );
         }
         else
         {
            // Optimisation: No reason to sort while not updating grouping
            parentGroup.SortedDataRows.InternalAdd( dataRow );
         }
      }

      /// <summary>
      /// Walks the levels from the top, looking up the group for each key under the current parent
      /// and creating it from that level's in-use template when missing; parentGroup ends at the
      /// innermost group. Example: keys Canada then Ottawa find or create Canada under the grid,
      /// then Ottawa under Canada. A new group is appended during a rebuild, inserted at its sorted
      /// place otherwise, or appended with the level marked unsorted in batch mode, and GroupAdded
      /// is raised for it.
      /// </summary>
      private void CreateGroups( DataRow dataRow, GroupKeyList groupKeys, out GroupBase parentGroup )
      {
         parentGroup = this;

         int groupCount = m_groupTemplatesToUse.Count;

         for( int i = 0; i < groupCount; i++ )
         {
            // Set the parent group
            object groupKey = groupKeys[ i ];
            Group currentGroup = ( ( Collections.StructuredGroupList )parentGroup.Groups ).GetGroupByKey( groupKey );

            // The key might be null, still the group must be created.
            if( currentGroup == null )
            {
               // The group did not already exist.
               currentGroup = m_groupTemplatesToUse[ i ].CreateInstance();
               currentGroup.SetKey( groupKey );
               currentGroup.Index = ( ( Collections.StructuredGroupList )parentGroup.Groups ).GetUniqueIndex();

               // Optimisation: No sorting needed.
               if( m_inUpdateGrouping )
               {
                  parentGroup.Groups.InternalAdd( currentGroup );
               }
               else
               {
                  currentGroup.Built = true;

                  int sortIndex;

                  if( !this.InBatchInitialization )
                  {
                     sortIndex = ( ( Collections.StructuredGroupList )parentGroup.Groups ).CalculateSortIndex( m_groupLevels[ i ].SortDirection, -1, currentGroup );
                  }
                  else
                  {
                     sortIndex = parentGroup.Groups.Count;

                     m_groupLevels[ i ].SetIsSorted( this, false );
                     m_sortGroupDone = false;
                  }

                  parentGroup.Groups.InternalInsert( sortIndex, currentGroup );
               }

               GroupAddedEventArgs arg = new GroupAddedEventArgs( currentGroup, dataRow );
               this.OnGroupAdded( arg );
            }

            parentGroup = currentGroup;
         }
      }

      /// <summary>
      /// Computes one key per in-use template, in level order; QueryGroupKeys handlers then receive
      /// the same list and can replace keys before they are used.
      /// </summary>
      private void CalculateGroupKey( DataRow dataRow, GroupKeyList groupKeys )
      {
         // Calculate the group key needed for the template.
         int groupCount = m_groupTemplatesToUse.Count;

         for( int i = 0; i < groupCount; i++ )
         {
            groupKeys.InternalAdd( m_groupTemplatesToUse[ i ].CalculateKey( dataRow ) );
         }

         // Send a call back for computing new group by value
         QueryGroupKeysEventArgs args = new QueryGroupKeysEventArgs( dataRow, groupKeys );
         this.OnQueryGroupKeys( args );
      }

      /// <summary>
      /// Moves a modified row to its correct place. With group levels, the row's new keys are
      /// compared from the innermost level outward with the keys of the groups that hold it; null
      /// keys match only null. Example: keys Canada and Toronto for a row held in Ottawa under
      /// Canada fail at the innermost level. If any key differs, the row moves to a new group path;
      /// otherwise it is only re-sorted inside its group.
      /// </summary>
      private void RepositionDataRow( GroupBase group, int dataRowSortIndex )
      {
         if( group == null )
            throw new ArgumentNullException( "group" );

         // The index must point inside the group's sorted rows.
         if( dataRowSortIndex < 0 || dataRowSortIndex >= group.SortedDataRows.Count )
            throw new ArgumentOutOfRangeException( "dataRowSortIndex", dataRowSortIndex, "The index must be greater than or equal to 0 and less than the number of data rows in the grid." );

         DataRow dataRow = group.SortedDataRows[ dataRowSortIndex ];

         // DataRows are always at the innermost level
         GroupBase parentGroup = group;

         // True until proven othewise
         bool sameGroup = true;

         // If there aren't any groups, skip checking groupkeys, nothing will have moved.
         GroupKeyList groupKeys = null;

         if( m_groupLevels.Count != 0 )
         {
            groupKeys = new GroupKeyList();
            this.CalculateGroupKey( dataRow, groupKeys );

            Group currentParent = ( parentGroup as Group );

            for( int i = groupKeys.Count - 1; i >= 0 && sameGroup == true; i--, currentParent = (currentParent.ParentGroup as Group) )
            {
               object groupKey = groupKeys[ i ];
               object parentKey = currentParent.Key;

               if( !object.ReferenceEquals( parentKey, groupKey ) )
               {
                  if( groupKey != null )
                  {
                     if( !groupKey.Equals( parentKey ) )
                     {
                        sameGroup = false;
                        break;
                     }
                  }
                  else
                  {
                     // parentKey is not null because reference are not the same
                     sameGroup = false;
                     break;
                  }
               }
            }
         }

         if( sameGroup == false )
         {
            GridControl grid = this.GridControl;

            // Records whether a current row existed, so one lost because of the move can be
            // restored afterwards.
            bool noCurrentRow = true;

            if( grid != null )
               noCurrentRow = ( grid.RootGrid.CurrentRow == null );

            // Remove, while updating ParentGroup to the correct group (reasign later)
            ( ( Collections.StructuredDataRowList )dataRow.ContainingList ).InternalRemoveAt( dataRowSortIndex );

            // Remove all empty group and sub groups starting at parentGroup.
            {
               // Groups emptied by the removal are deleted from the innermost outward, stopping at
               // the first non-empty one or at the grid.
               Group removeEmptyGroup = group as Group;

               while( removeEmptyGroup != null && removeEmptyGroup.SortedDataRows.Count == 0 )
               {
                  removeEmptyGroup.Remove();

                  removeEmptyGroup = ( removeEmptyGroup.ParentGroup as Group );
               }
            }

            // Create new one (this also assigned the parentGroup).
            GroupBase newGroup;                
            // groupKeys is not null here, since sameGroup can only become false when levels exist.
            this.CreateGroups( dataRow, groupKeys, out newGroup ); 
            
            parentGroup = newGroup; 

            // The new position is the sorted one, or the end of the list in batch mode with the
            // sort marked stale.
            if( !this.InBatchInitialization )
            {
               // Calculate the new position for the sortIndex
               dataRowSortIndex = parentGroup.SortedDataRows.CalculateSortIndex( this, m_sortedColumns, -1, dataRow );
            }
            else
            {
               dataRowSortIndex = parentGroup.SortedDataRows.Count;

               // Flag the sort used for performance optimisation
               m_sortDataRowDone = false;

               // Update cache
               m_currentSort = null;
            }

            parentGroup.SortedDataRows.InternalInsert( dataRowSortIndex, dataRow );

            // Make the current datarow visible
            if( !noCurrentRow && grid.RootGrid.CurrentRow == null )
            {
               // If the move lost the current row, the root's first currentable row becomes
               // current and is brought into view.
               Row selectedCurrentRow = null;
               int selectedCurrentRowIndex = -1;

               MasterGrid rootGrid = grid.RootGrid;
               selectedCurrentRow = rootGrid.GetFirstRow( RowState.Currentable, ref selectedCurrentRowIndex );

               if( selectedCurrentRow != null )
               {
                  rootGrid.SetCurrentRow( selectedCurrentRow, selectedCurrentRowIndex, true );
               }

               Row currentRow = rootGrid.CurrentRow;

               if( currentRow != null )
                  currentRow.BringIntoView();
            }
         }
         else
         {
            // The row stays in the same group, only re-sort it.
            int newSortIndex;

            // In batch mode the row keeps its index and the sort is marked stale.
            if( !this.InBatchInitialization )
            {
               // Calculate the new position for the sortIndex
               newSortIndex = parentGroup.SortedDataRows.CalculateSortIndex( this, m_sortedColumns, dataRowSortIndex, dataRow );
            }
            else
            {
               newSortIndex = dataRowSortIndex;

               // Flag the sort used for performance optimisation
               m_sortDataRowDone = false;

               // Update cache
               m_currentSort = null;
            }

            if( dataRowSortIndex != newSortIndex )
            {
               // Reposition the datarow
               if( newSortIndex > dataRowSortIndex )
                  newSortIndex--;

               // The row is removed before it is inserted, so a target after the old index was
               // reduced by one above. Example: a row at index 2 whose computed index is 5 ends at
               // 4.
               parentGroup.SortedDataRows.InternalRemoveAt( dataRowSortIndex );
               parentGroup.SortedDataRows.InternalInsert( newSortIndex, dataRow );
            }
         }
      }

      /// <summary>
      /// A row in no list is ignored. After removal, its group is deleted when it becomes empty,
      /// unless the holder is the grid itself.
      /// </summary>
      private void RemoveDataRowFromGroup( DataRow dataRow )
      {
         Collections.StructuredDataRowList dataRows = ( Collections.StructuredDataRowList )dataRow.ContainingList;

         if( dataRows != null )
         {
            GroupBase parentGroup = dataRow.ParentGroup;

            dataRows.InternalRemove( dataRow );

            // Remove the group if it became empty
            if( parentGroup.SortedDataRows.Count == 0 
               && ( !( parentGroup is DetailGrid ) ) )
               ( ( Group )parentGroup ).Remove();
         }
      }
     
      /// <summary>
      /// Unbound columns keep their settings; only DataBoundColumn instances lose their field
      /// index.
      /// </summary>
      private void UnlinkDataBoundColumns()
      {
         // Iterate backwards because setting DataIndex can remove the column from the list
         for( int i = m_columns.Count - 1; i >= 0; i-- )
         {
            Column column = m_columns[ i ];

            // -1 means it is not bound to a database field.
            if( column is DataBoundColumn )
               column.DataIndex = -1;
         }
      }

      /// <summary>
      /// Matches each source field to a column by name. A field with no column gets a new
      /// DataBoundColumn titled with its display name, if AutoCreateColumns is on; a matching bound
      /// column takes the field's type, read-only flag and position. A matching unbound column
      /// throws GridException. Example: fields Id and Name with an existing bound Name column
      /// rebind Name to position 1 and create Id at 0.
      /// </summary>
      private void AddDataBoundColumns()
      {
         // Add or updates data bound columns based on field in the DataSource
         FieldDescriptor[] fieldDescriptors = m_dataManager.GetFields();
         int fieldDescriptorCount = fieldDescriptors.Length;
         bool autoCreateColumns = this.AutoCreateColumns;

         for( int i = 0; i < fieldDescriptorCount; i++ )
         {
            string columnName = fieldDescriptors[ i ].Name;

            // if datafield is linked with a existing column (data bound / unbound), otherwise create a new one
            int columnIndex = m_columns.IndexOf( columnName );

            if( columnIndex == -1 )
            {
               // Add a new DataBoundColumn to m_columns
               if( autoCreateColumns == true )
               {
                  DataBoundColumn column = new DataBoundColumn( columnName );
                  column.Title = fieldDescriptors[ i ].DisplayName;
                  column.SetDataBindingInfo( fieldDescriptors[ i ].DataType, fieldDescriptors[ i ].ReadOnly, i );
                  m_columns.InternalAdd( column );
               }
            }
            else
            {
               DataBoundColumn column = ( m_columns[ columnIndex ] as DataBoundColumn );

               if( column == null )
                  throw new GridException( "The new data binding could not be set because there is an unbound column in the grid that has the same field name as one of the bound columns. FieldName: " + columnName );

               column.SetDataBindingInfo( fieldDescriptors[ i ].DataType, fieldDescriptors[ i ].ReadOnly, i );
            }
         }
      }

      /// <summary>
      /// A synchronized instance must present the same fields as the shared columns: the field
      /// count must equal the bound column count, and each field must match a bound column by name,
      /// type, position and read-only flag. A column whose binding info is not valid yet adopts the
      /// field's info instead of being compared.
      /// </summary>
      private void CheckDataBoundColumns()
      {
         // This is used when a synchronized detail grid has getting it datasource set.
         // Check whether all the fields of the new datasource match 
         // the data bound columns already in m_columns
         FieldDescriptor[] fieldDescriptors = m_dataManager.GetFields();
         int fieldDescriptorCount = fieldDescriptors.Length;

         if( m_columns.BoundCount != fieldDescriptorCount )
            throw new InvalidOperationException( "The data source of all the synchronized detail grids must have the same number of fields." );

         for( int i = 0; i < fieldDescriptorCount; i++ )
         {
            bool dataFieldMatches = false;
            FieldDescriptor fieldDescriptor = fieldDescriptors[ i ];
            DataBoundColumn column = ( m_columns[ fieldDescriptor.Name ] as DataBoundColumn );

            if( column != null )
            {
               if( column.DataBindingInfoIsValid == true )
               {
                  dataFieldMatches = ( column.DataType == fieldDescriptor.DataType )
                     && ( column.DataIndex == i )
                     && ( column.ReadOnlyDataSource == fieldDescriptor.ReadOnly );
               }
               else
               {
                  column.SetDataBindingInfo( fieldDescriptor.DataType, fieldDescriptor.ReadOnly, i );
                  dataFieldMatches = true;
               }
            }

            if( dataFieldMatches == false )
               throw new InvalidOperationException( "The data source of all the synchronized detail grids must have the same fields, in the same order." );
         }
      }

      /// <summary>
      /// Only fills in binding info for bound columns that lack valid info; fields without a column
      /// and mismatching columns are left alone.
      /// </summary>
      private void AdjustColumnsBindingInfo()
      {
         FieldDescriptor[] fieldDescriptors = m_dataManager.GetFields();
         int fieldDescriptorCount = fieldDescriptors.Length;

         for( int i = 0; i < fieldDescriptorCount; i++ )
         {
            FieldDescriptor fieldDescriptor = fieldDescriptors[ i ];
            DataBoundColumn column = ( m_columns[ fieldDescriptor.Name ] as DataBoundColumn );

            if( column != null && !column.DataBindingInfoIsValid )
               column.SetDataBindingInfo( fieldDescriptor.DataType, fieldDescriptor.ReadOnly, i );
         }
      }

      /// <summary>
      /// Snapshot of the columns paintable at this moment, taken before a change so
      /// NotifyColumnsOfPaintableChange can compare.
      /// </summary>
      private Column[] GetPaintableColumn()
      {
         // Assemble the list of properly paintable columns.
         int columnCount = m_columns.Count;
         System.Collections.ArrayList paintableColumns = new System.Collections.ArrayList( m_columns.Count );

         for( int i = 0; i < columnCount; i++ )
         {
            Column currentColumn = m_columns[ i ];

            // Only the columns that will actually be painted.
            if( currentColumn.GetPaintableAssumingParentIsPaintable() == false )
               continue;

            paintableColumns.Add( currentColumn );
         }

         return ( ( Column[] )paintableColumns.ToArray( Column.ColumnType ) );
      }

      /// <summary>
      /// Reports each column whose paintable status differs from its membership in the old
      /// snapshot. Fixed columns are resequenced; scrolling columns report the change with the
      /// previous scrolling count, which is refreshed after each change, so each notification sees
      /// the count as it was just before it.
      /// </summary>
      private void NotifyColumnsOfPaintableChange( Column[] oldPaintableColumns )
      {
         int columnCount = m_columns.Count;

         int previousPaintableColumnIndex = m_columns.PaintableScrollingColumnCount;

         for( int i = 0; i < columnCount; i++ )
         {
            Column currentColumn = m_columns[ i ];

            if( currentColumn.GetPaintableAssumingParentIsPaintable() != ( Array.IndexOf( oldPaintableColumns, currentColumn ) != -1 ) )
            {
               if( currentColumn.Fixed == true )
               {
                  m_columns.ColumnDisplayPositionChanged( currentColumn );
               }
               else
               {
                  m_columns.InvokePaintableScrollingColumnChanged( currentColumn, currentColumn.PaintIndex, false, previousPaintableColumnIndex );
               }


               // The paintable status change can affect the paintable count,
               // so it is refreshed after each change.
               previousPaintableColumnIndex = m_columns.PaintableScrollingColumnCount;
            }

         }
      }

      /// <summary>
      /// Builds a typed store for each sort column so comparisons avoid boxing. A column's
      /// DataComparer takes precedence and forces an object store; otherwise the type, with
      /// Nullable unwrapped, chooses the store. Example: an int? column becomes Int32 and gets an
      /// IntDataStore, while a string or null type gets an ObjectDataStore.
      /// </summary>
      private void InitDataStore( SortedColumnInfo[] sortColumns )
      {
         for( int i = 0; i < sortColumns.Length; i++ )
         {
            SortedColumnInfo currentSortColumn = sortColumns[ i ];
            Column currentColumn = m_columns[ currentSortColumn.ColumnIndex ];

            // Use the datacomparer when available for this column
            if( currentColumn.DataComparer != null )
            {
               currentSortColumn.DataStore = new ObjectDataStore( currentColumn.DataIndex, currentColumn is DataBoundColumn, m_dataManager, currentColumn.DataComparer );
            }
            else
            {
               // Otherwise, use the native types of data store to optimise comparison
               Type dataType = currentColumn.DataType;

               Type underlyingType = null;

               if( dataType != null )
                  underlyingType = Nullable.GetUnderlyingType( dataType );

               if( underlyingType != null )
               {
                  // The value itself, not wrapped by Nullable
                  dataType = underlyingType;
               }

               if( dataType == SystemTypes.BooleanType )
               {
                  currentSortColumn.DataStore = new BoolDataStore( currentColumn.DataIndex, currentColumn is DataBoundColumn, m_dataManager );
               }
               else if( dataType == SystemTypes.CharType )
               {
                  currentSortColumn.DataStore = new CharDataStore( currentColumn.DataIndex, currentColumn is DataBoundColumn, m_dataManager );
               }
               else if( dataType == SystemTypes.ByteType )
               {
                  currentSortColumn.DataStore = new ByteDataStore( currentColumn.DataIndex, currentColumn is DataBoundColumn, m_dataManager );
               }
               else if( dataType == SystemTypes.SByteType )
               {
                  currentSortColumn.DataStore = new SByteDataStore( currentColumn.DataIndex, currentColumn is DataBoundColumn, m_dataManager );
               }
               else if( dataType == SystemTypes.Int16Type )
               {
                  currentSortColumn.DataStore = new ShortDataStore( currentColumn.DataIndex, currentColumn is DataBoundColumn, m_dataManager );
               }
               else if( dataType == SystemTypes.UInt16Type )
               {
                  currentSortColumn.DataStore = new UShortDataStore( currentColumn.DataIndex, currentColumn is DataBoundColumn, m_dataManager );
               }
               else if( dataType == SystemTypes.Int32Type )
               {
                  currentSortColumn.DataStore = new IntDataStore( currentColumn.DataIndex, currentColumn is DataBoundColumn, m_dataManager );
               }
               else if( dataType == SystemTypes.UInt32Type )
               {
                  currentSortColumn.DataStore = new UIntDataStore( currentColumn.DataIndex, currentColumn is DataBoundColumn, m_dataManager );
               }
               else if( dataType == SystemTypes.Int64Type )
               {
                  currentSortColumn.DataStore = new LongDataStore( currentColumn.DataIndex, currentColumn is DataBoundColumn, m_dataManager );
               }
               else if( dataType == SystemTypes.UInt64Type )
               {
                  currentSortColumn.DataStore = new ULongDataStore( currentColumn.DataIndex, currentColumn is DataBoundColumn, m_dataManager );
               }
               else if( dataType == SystemTypes.SingleType )
               {
                  currentSortColumn.DataStore = new FloatDataStore( currentColumn.DataIndex, currentColumn is DataBoundColumn, m_dataManager );
               }
               else if( dataType == SystemTypes.DoubleType )
               {
                  currentSortColumn.DataStore = new DoubleDataStore( currentColumn.DataIndex, currentColumn is DataBoundColumn, m_dataManager );
               }
               else if( dataType == SystemTypes.DecimalType )
               {
                  currentSortColumn.DataStore = new DecimalDataStore( currentColumn.DataIndex, currentColumn is DataBoundColumn, m_dataManager );
               }
               else if( dataType == SystemTypes.DateTimeType )
               {
                  currentSortColumn.DataStore = new DateTimeDataStore( currentColumn.DataIndex, currentColumn is DataBoundColumn, m_dataManager );
               }
               else if( dataType == SystemTypes.TimeSpanType )
               {
                  currentSortColumn.DataStore = new TimeSpanDataStore( currentColumn.DataIndex, currentColumn is DataBoundColumn, m_dataManager );
               }
               else
               {
                  currentSortColumn.DataStore = new ObjectDataStore( currentColumn.DataIndex, currentColumn is DataBoundColumn, m_dataManager, currentColumn.DataComparer );
               }
            }
         }
      }

      /// <summary>
      /// Pairs the old and new lists by index, so newList must hold at least as many entries as
      /// oldList. Each original is registered with its clone through Hashtable.Add, which throws if
      /// the original is already registered, and the clone's data is optionally copied as a
      /// synchronized root.
      /// </summary>
      private void UpdateSynchronizationRootTemplates( Collections.DetailGridList oldList, Collections.DetailGridList newList, Hashtable synchronizationRoots, bool copyData, Hashtable clonedTemplateList )
      {
         int detailGridTemplateCount = oldList.Count;

         for( int i = 0; i < detailGridTemplateCount; i++ )
         {
            DetailGrid originalDetailGrid = oldList[ i ];
            DetailGrid clonedDetailGrid = newList[ i ];

            synchronizationRoots.Add( originalDetailGrid, clonedDetailGrid );

            if( copyData )
               clonedDetailGrid.CopyDataFrom( originalDetailGrid, synchronizationRoots, true, true, false, clonedTemplateList );
         }
      }
            
      /// <summary>
      /// Empties the body while keeping the root grid's current row, selection and scroll count
      /// consistent. It decides whether the current row survives, cancels edits in rows that will
      /// vanish, drops their selection, searches for a replacement current row, lets the paint
      /// manager remove the rows and then clears the tree.
      /// </summary>
      private void ClearGridBody( bool unbindSubGrid )
      {
         MasterGrid updatedRootGrid = this.GetRootGrid();

         PaintManager paintManager = null;

         Row currentRow = null;
         int currentRowIndex = -1;
         Row newFirstVisibleRow = null;
         // -2 marks that no replacement row was chosen, which is distinct from the -1 the searches
         // below can store.
         int newFirstVisibleRowIndex = -2;

         // Is the current row to be restored after the body is cleared.
         bool restoreCurrentRowAtEnd = false;
         int paintableCountDifference = 0;

         if( updatedRootGrid != null )
         {
            DataRow parentDataRow = this.ParentDataRow;
            paintManager = updatedRootGrid.GridControl.PaintManager;

            currentRow = updatedRootGrid.CurrentRow;
            currentRowIndex = updatedRootGrid.CurrentRowPaintIndex;

            // The current row survives when it lies after this grid: for the master, one of its
            // own footer rows; for a detail grid, a row after the parent row that is either
            // outside this grid or in its footers. Its paint index is later shifted by the number
            // of rows removed.
            if( parentDataRow == null )
            {
               // Test the master view
               if( this is MasterGrid )
               {
                  restoreCurrentRowAtEnd = ( currentRow != null
                     && object.ReferenceEquals( currentRow.ParentGroup, this )
                     && ( currentRow.ContainingList.ListType == StructuredListType.Footer
                        || currentRow.ContainingList.ListType == StructuredListType.HiddenFooter )
                     );
               }
            }
            else
            {
               restoreCurrentRowAtEnd = ( currentRow != null
                  && parentDataRow.CompareTo( currentRow ) == -1
                  && ( !this.IsParentOf( currentRow )
                     || ( object.ReferenceEquals( currentRow.ParentGroup, this )
                        && ( currentRow.ContainingList.ListType == StructuredListType.Footer
                           || currentRow.ContainingList.ListType == StructuredListType.HiddenFooter ) ) ) );
            }

            CellRow currentCellRow = ( currentRow as CellRow );

            // Fix the current cell and cell row
            if( currentCellRow != null && this.IsParentOf( currentCellRow ) == true )
            {
               if( object.ReferenceEquals( currentCellRow.ParentGroup, this ) == false
                     || currentCellRow.ContainingList.ListType == StructuredListType.Data )
               {
                  // Kill the editor
                  if( updatedRootGrid.EditingCell != null )
                  {
                     CellEditorManagerCore editor = updatedRootGrid.CellEditorManagerCore;

                     if( editor != null )
                        editor.EndEdit( false );
                  }

                  currentCellRow.CancelEdit();
               }
            }

            // Remove the selected rows that belong to this grid.
            Collections.RowList selectedRows = updatedRootGrid.SelectedRows;

            // Selected rows below this grid are dropped, iterating backward so removals do not
            // shift the indexes still to visit.
            for( int i = selectedRows.Count - 1; i >= 0; i-- )
            {
               if( this.IsParentOf( selectedRows[ i ] ) == true )
                  selectedRows.RemoveAt( i );
            }

            // The current row must be replaced when it lies in the part being cleared: a data row
            // of this grid or any row of a descendant grid.
            bool fixingCurrentRow = ( currentRow != null ) && this.IsParentOf( currentRow )
               && ( ( !object.ReferenceEquals( currentRow.ParentGroup, this )
                  || currentRow.ContainingList.ListType == StructuredListType.Data ) );

            // Fix the current Row if it becomes invalid
            // That is, find the first row that is current and paintable.
            if( fixingCurrentRow == true )
            {
               // Search order: the closest currentable paintable row in the lists before the body,
               // then the row just before this grid, then rows in the lists after the body, then
               // the row just after this grid, and finally the master's fixed header or footer
               // rows.
               IStructuredList previousList = this.GetPreviousList( this.SortedDataRows, true, false );

               while( previousList != null && fixingCurrentRow == true )
               {
                  for( int i = previousList.Count - 1; i >= 0; i-- )
                  {
                     Row testRow = ( previousList[ i ] as Row );

                     // "row != null" is need, because a detail grid can be embedded in the group list
                     if( testRow != null
                        && testRow.CanBeCurrent
                        && testRow.GetPaintableAssumingParentIsPaintable() )
                     {
                        // We found a new row or a new first row
                        newFirstVisibleRow = testRow;
                        newFirstVisibleRowIndex = paintManager.GetRowPaintIndexFromTop( testRow );

                        // Break the internal and external loop
                        fixingCurrentRow = false;
                        break;
                     }
                  }

                  previousList = this.GetPreviousList( previousList, true, false );
               }

               if( fixingCurrentRow == true )
               {
                  // Find the first current row just before this grid
                  int firstListIndex = 0;
                  newFirstVisibleRow = this.GetFirstRow( RowState.Paintable, ref firstListIndex );

                  if( newFirstVisibleRow != null )
                  {
                     newFirstVisibleRow = newFirstVisibleRow.GetPreviousRow( RowState.Currentable, ref firstListIndex );

                     if( newFirstVisibleRow != null )
                     {
                        newFirstVisibleRowIndex = paintManager.GetRowPaintIndexFromTop( newFirstVisibleRow );
                        fixingCurrentRow = false;
                     }
                  }
               }

               if( fixingCurrentRow == true )
               {
                  previousList = this.GetNextList( this.SortedDataRows, true, false );
                  // The forward scan counts paintable rows from -1, so the chosen row's index is
                  // its offset from the start of that scan.
                  newFirstVisibleRowIndex = -1;

                  while( previousList != null && fixingCurrentRow == true )
                  {
                     for( int i = 0, previousListCount = previousList.Count; i < previousListCount; i++ )
                     {
                        Row testRow = ( previousList[ i ] as Row );

                        // "row != null" is need, because a detail grid can be embedded in the group list
                        if( testRow != null
                           && testRow.GetPaintableAssumingParentIsPaintable() )
                        {
                           newFirstVisibleRowIndex++;

                           if( testRow.CanBeCurrent )
                           {
                              // We found a new row or a new first row
                              newFirstVisibleRow = testRow;

                              // Break the internal and external loop
                              fixingCurrentRow = false;
                              break;
                           }
                        }
                     }

                     previousList = this.GetNextList( previousList, true, false );
                  }
               }

               if( fixingCurrentRow == true )
               {
                  // Find the first current row just after this grid
                  newFirstVisibleRow = this.GetLastRow( RowState.Paintable, ref newFirstVisibleRowIndex );

                  if( newFirstVisibleRow != null )
                  {
                     newFirstVisibleRow = newFirstVisibleRow.GetNextRow( RowState.Currentable, ref newFirstVisibleRowIndex );

                     if( newFirstVisibleRow != null )
                        fixingCurrentRow = false;
                  }

                  if( fixingCurrentRow == true )
                  {
                     // Use the last current row in the fixed header rows, or the first one in the fixed footer rows.
                     newFirstVisibleRow = ( ( Collections.StructuredRowList )updatedRootGrid.FixedHeaderRows ).GetLastRow( RowState.Currentable, ref newFirstVisibleRowIndex );

                     if( newFirstVisibleRow == null )
                        newFirstVisibleRow = ( ( Collections.StructuredRowList )updatedRootGrid.FixedFooterRows ).GetFirstRow( RowState.Currentable, ref newFirstVisibleRowIndex );

                     newFirstVisibleRowIndex = -1;
                  }
               }
            }

            // The count before and after the paint manager clears the body gives the number of
            // rows removed. Example: a surviving footer row at paint index 40 with 25 rows removed
            // is restored at 15.
            paintableCountDifference = this.PaintableRowCount;

            // This call will adjust the count of total row count, which
            // will be used to update the VerticalScrollBar
            paintManager.ClearGridBody( this );

            // Find out how much rows were actually removed.
            paintableCountDifference -= this.PaintableRowCount;
         }

         // The tree is cleared after the paint manager has updated its counts.
         this.ClearGridBodyWithoutRaisingEvent( unbindSubGrid );

         // Group levels are cleared only by the grid that owns the columns, since synchronized
         // instances share their root's levels.
         if( object.ReferenceEquals( m_columns.ParentGrid, this ) )
         {
            m_groupLevels.InternalClear();
         }

         // Change the current row in the grid.
         if( newFirstVisibleRowIndex != -2 )
         {
            // A replacement row was chosen, or the search ended with a null row and an index;
            // either way it becomes the root's current row, and the selection follows it when it
            // is not null.
            if( updatedRootGrid != null )
            {
               updatedRootGrid.SetCurrentRow( newFirstVisibleRow, newFirstVisibleRowIndex, true );

               if( newFirstVisibleRow != null )
                  updatedRootGrid.RefreshSelectionAfterMove( Keys.None, Keys.None, newFirstVisibleRow );
            }
         }
         else
         {
            // Otherwise the surviving current row is put back at its paint index reduced by the
            // rows removed.
            if( restoreCurrentRowAtEnd == true )
            {
               updatedRootGrid.SetCurrentRow( currentRow, currentRowIndex - paintableCountDifference, true );
            }
         }
      }
      #endregion private/internal member

      #endregion

      /// <summary>
      /// A fixed pair of a column and the direction it had at BeginInit, so EndInit can restore the
      /// sort even after the column's own direction has changed.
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
}
