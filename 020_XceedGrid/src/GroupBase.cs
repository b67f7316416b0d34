/*
 * Models one node of a grid's grouping tree. Each group owns a list of header rows, a list of
 * footer rows and a side margin. Its body is traversed as its subgroups when it has any, and as
 * its sorted data rows otherwise. GetFirstList and GetNextList (and GetLastList and
 * GetPreviousList going backward) yield the header, then the body, then the footer, and can skip
 * the body of a collapsed group. Most operations here walk that sequence and recurse into
 * subgroups and detail grids: collapse, visibility, validation, adding or removing columns, and
 * width fitting. Changes to which rows are painted sit inside a
 * BeginChangePaintableRowState/EndChangePaintableRowState pair of the paint manager. Statistic
 * results are cached per group in a StatCacheList kept in the property store; running statistics
 * draw on the groups that precede them at the same level.
 */
namespace Xceed.Grid
{
   using System;
   using System.Collections;
   using System.ComponentModel;
   using System.ComponentModel.Design;
   using System.Drawing;
   using System.Drawing.Design;
   using System.Drawing.Drawing2D;
   using System.Windows.Forms;
   using System.Security.Permissions;
   using Xceed.Utils.Data;
   using Xceed.Utils.Collections;
   using Xceed.Grid.Editors;
   using Xceed.Grid.Stats;

   /// <summary>
   /// Abstract base shared by groups and detail grids (DetailGrid is assigned to and cast from
   /// GroupBase throughout). Derived types must supply IsCollapseRoot and may override ParentGroup
   /// and the list-traversal methods.
   /// </summary>
   [Description( "A group in a grid." )]
   [DefaultProperty( "GroupBy" )]
   [DefaultEvent( "DataRowsChanged" )]
   [ToolboxItem( false )]
   [Designer( "Xceed.Grid.Design.GroupDesigner,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
   public abstract class GroupBase : GridElement
   {
      #region Constants

      /// <summary>
      /// Public key named by the StrongNameIdentityPermission InheritanceDemand attributes below. A
      /// type that overrides one of the marked members must carry the matching strong-name
      /// identity.
      /// </summary>
      private const string StrongNamePublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2";

      #endregion Constants

      #region Constructors

      /// <summary>
      /// Default construction gives the group a new GroupMargin as its side margin.
      /// </summary>
      protected
      GroupBase()
         : this( new GroupMargin() )
      {
      }

      /// <summary>
      /// A null margin is rejected. InitializeGroup runs before the margin is attached with
      /// SetParentGroup, so the four lists of this group already exist when the margin is linked to
      /// it.
      /// </summary>
      protected
      GroupBase( GroupMargin sideMargin )
      {
         if( sideMargin == null )
            throw new ArgumentNullException( "sideMargin" );

         this.InitializeGroup();

         sideMargin.SetParentGroup( this );

         m_sideMargin = sideMargin;
      }

      /// <summary>
      /// Template copy: the base copies the element-level state first, then CopyGroupBaseFrom
      /// builds this group's own lists and margin from the template.
      /// </summary>
      protected
      GroupBase( GroupBase template )
         : base( template )
      {
         this.CopyGroupBaseFrom( template );
      }

      /// <summary>
      /// Does not call InitializeGroup, so the header, footer, group and data lists are null after
      /// this constructor. CopyGroupBaseFrom can create them later, since it begins with
      /// InitializeGroup.
      /// </summary>
      internal
      GroupBase( bool minimumContentForMasterGridClonning ) : base( minimumContentForMasterGridClonning )
      {
      }

      #endregion Constructors

      #region Internal Methods

      /// <summary>
      /// Gives this group fresh, empty lists and then copies from the template only three things:
      /// the collapsed flag, a side margin created for this group, and a new instance of each
      /// header and footer row. Data rows, subgroups, level, index and parent grid are not copied;
      /// CopyDataFrom fills data rows and subgroups separately. Because InitializeGroup replaces
      /// the lists, any rows this group held before are no longer in it.
      /// </summary>
      internal void
      CopyGroupBaseFrom( GroupBase template )
      {
         this.InitializeGroup();

         m_collapsed = template.m_collapsed;

         // A template without a side margin leaves this group's margin field unassigned.
         if( template.m_sideMargin != null )
         {
            m_sideMargin = template.m_sideMargin.CreateInstance( this );
         }

         // Rows are cloned in template order, which DetachFromTemplate relies on when it pairs
         // rows by position.
         Xceed.Grid.Collections.RowList headerRows = template.m_headerRows;
         int rowsInHeaderCount = headerRows.Count;
         for( int i = 0; i < rowsInHeaderCount; i++ )
         {
            // Add group header rows to this group.
            m_headerRows.InternalAdd( headerRows[ i ].CreateInstance() );
         }

         Xceed.Grid.Collections.RowList footerRows = template.m_footerRows;
         int rowsInFooterCount = footerRows.Count;
         for( int i = 0; i < rowsInFooterCount; i++ )
         {
            // Add group footer rows to this group.
            m_footerRows.InternalAdd( footerRows[ i ].CreateInstance() );
         }
      }

      #endregion Internal Methods 

      #region Interface IFrozenTemplatable

      /// <summary>
      /// Completes a clone made from a template. The base, the side margin and each header and
      /// footer row detach against their counterparts in origin, and then the Built flag is copied.
      /// Rows are paired by index, so this group must hold at least as many header and footer rows
      /// as origin, in the same order, which is what CopyGroupBaseFrom produces.
      /// </summary>
      [StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = GroupBase.StrongNamePublicKey )]
      internal
      override void
      DetachFromTemplate( GridElementBase origin, bool copyEvents, Hashtable clonedTemplateList, bool cloningTemplate )
      {
         base.DetachFromTemplate( origin, copyEvents, clonedTemplateList, cloningTemplate );

         // origin must be a GroupBase; any other element makes this cast throw
         // InvalidCastException.
         GroupBase groupBaseOrigin = (GroupBase)origin;

         if( groupBaseOrigin.m_sideMargin != null )
         {
            // The margin is detached only when origin has one. This group's margin was created
            // from that same margin by CopyGroupBaseFrom.
            m_sideMargin.DetachFromTemplate( groupBaseOrigin.m_sideMargin, copyEvents, clonedTemplateList, cloningTemplate );
         }

         Xceed.Grid.Collections.RowList headerRows = groupBaseOrigin.m_headerRows;
         int rowsInHeaderCount = headerRows.Count;
         for( int i = 0; i < rowsInHeaderCount; i++ )
         {
            // Detach the rows inside the header of the group from the template.
            m_headerRows[ i ].DetachFromTemplate( headerRows[ i ], copyEvents, clonedTemplateList, cloningTemplate );
         }

         Xceed.Grid.Collections.RowList footerRows = groupBaseOrigin.m_footerRows;
         int rowsInFooterCount = footerRows.Count;
         for( int i = 0; i < rowsInFooterCount; i++ )
         {
            // Detach the rows inside the footer of the group from the template.
            m_footerRows[ i ].DetachFromTemplate( footerRows[ i ], copyEvents, clonedTemplateList, cloningTemplate );
         }

         // Built is copied last, after all rows have been detached.
         m_built = groupBaseOrigin.m_built;
      }

      #endregion Interface IFrozenTemplatable

      #region Internal Classes

      /// <summary>
      /// One frame of the explicit stack that AccumulateCellValues and
      /// AccumulatePreviousGroupCellValues use to walk a group tree without recursion. A frame
      /// holds the group at that depth, how many subgroups it had when set, and which of them is
      /// being visited.
      /// </summary>
      private class GroupIterationInfo
      {
         #region Members

         public GroupBase Group;
         public int SubGroupCount;
         public int SubGroupIndex;

         #endregion Members

         #region Constructors

         public
         GroupIterationInfo( GroupBase group )
         {
            this.SetGroup( group );
         }

         #endregion Constructors

         #region Public Methods

         public void
         SetGroup( GroupBase group )
         {
            this.Group = group;
            // The subgroup count is captured when the frame is set, and SubGroupIndex restarts at
            // 0 each time a frame is reused for another group.
            this.SubGroupCount = group.Groups.Count;
            this.SubGroupIndex = 0;
         }

         public GroupBase
         GetCurrentSubGroup()
         {
            // Valid only while SubGroupIndex is below SubGroupCount; AccumulateCellValues checks
            // that in its loop before calling.
            return this.Group.Groups[ this.SubGroupIndex ];
         }

         #endregion Public Methods
      }
//end GroupIterationInfo

      private class StatCache
      {
         #region Member

         /// <summary>
         /// The first four fields form the cache key, which StatCacheList also uses to reject
         /// duplicates. m_function is the accumulator instance: CreateFunction creates it on first
         /// use and it is reused for each recomputation.
         /// </summary>
         private StatFunction m_statFunction;
         private Type m_dataType;
         private String m_fieldName;
         private int m_runningStatGroupLevel;
         private StatFunctionBase m_function;
         /// <summary>
         /// m_upToDate tells whether m_function holds values accumulated from the current data. The
         /// two Calculated flags let Result and PreciseResult ask the function only once per
         /// up-to-date cycle.
         /// </summary>
         private bool m_upToDate;
         private Object m_result;
         private bool m_resultCalculated;
         private Object m_preciseResult;
         private bool m_preciseResultCalculated;

         #endregion Member

         #region Constructors

         /// <summary>
         /// Rejects StatFunction.None, a null data type and a null field name.
         /// runningStatGroupLevel is stored as given; the statistic code treats the entry as
         /// running only when that level is above -1 and no deeper than the owning group's Level.
         /// </summary>
         public
         StatCache( StatFunction statFunction, Type dataType, String fieldName, int runningStatGroupLevel )
         {
            if( statFunction == StatFunction.None )
            {
               throw new ArgumentException( "statFunction cannot be StatFunction.None.", "statFunction" );
            }

            if( dataType == null )
            {
               throw new ArgumentNullException( "dataType" );
            }

            if( fieldName == null )
            {
               throw new ArgumentNullException( "fieldName" );
            }

            m_statFunction = statFunction;
            m_dataType = dataType;
            m_fieldName = fieldName;
            m_runningStatGroupLevel = runningStatGroupLevel;
         }

         #endregion Constructors

         #region Properties

         /// <summary>
         /// Null until CreateFunction runs. UpdateStatFunctionResult creates it on first use and
         /// calls Reset on it before every recomputation.
         /// </summary>
         public StatFunctionBase
         FunctionInstance
         {
            get
            {
               return m_function;
            }
            set
            {
               m_function = value;
            }
         }

         public StatFunction
         StatFunction
         {
            get
            {
               return m_statFunction;
            }
         }

         public Type
         DataType
         {
            get
            {
               return m_dataType;
            }
         }

         public String
         FieldName
         {
            get
            {
               return m_fieldName;
            }
         }

         public int
         RunningStatGroupLevel
         {
            get
            {
               return m_runningStatGroupLevel;
            }
         }

         /// <summary>
         /// Setting it to false also clears both Calculated flags, so the next Result or
         /// PreciseResult read asks the function again instead of returning a value computed from
         /// earlier data.
         /// </summary>
         public bool
         UpToDate
         {
            get
            {
               return m_upToDate;
            }
            set
            {
               m_upToDate = value;

               // When the function instance is out of date, we reset the
               //   way the result and the precise result last were calculated.
               if( value == false )
               {
                  m_resultCalculated = false;
                  m_preciseResultCalculated = false;
               }
            }
         }

         /// <summary>
         /// Fetched from the function on first read and then served from m_result until UpToDate is
         /// set to false. It reads m_function, so CreateFunction must have run first.
         /// </summary>
         public Object
         Result
         {
            get
            {
               if( m_resultCalculated == false )
               {
                  m_result = m_function.GetResult();
                  m_resultCalculated = true;
               }

               return m_result;
            }
         }

         /// <summary>
         /// Same caching as Result, using the function's precise result. UpdateStatFunctionResult
         /// reads it to get the prerequisite values of other statistics.
         /// </summary>
         public Object
         PreciseResult
         {
            get
            {
               if( m_preciseResultCalculated == false )
               {
                  m_preciseResult = m_function.GetPreciseResult();
                  m_preciseResultCalculated = true;
               }

               return m_preciseResult;
            }
         }

         #endregion Properties

         #region Methods

         /// <summary>
         /// SummaryRow.GetStatFunctionType maps the StatFunction to a type. Activator builds that
         /// type with two constructor arguments, the cache's data type and the column's DataType,
         /// and throws MissingMethodException when no matching public constructor exists.
         /// </summary>
         public void
         CreateFunction( Column column )
         {
            Type statFunctionType = SummaryRow.GetStatFunctionType( m_statFunction );
            m_function = (StatFunctionBase)( Activator.CreateInstance( statFunctionType, new object[] { m_dataType, column.DataType } ) );

            // Functions that compare values get the column's DataComparer, so their ordering
            // follows the column's comparison rules.
            IComparisonFunction comparisonFunction = m_function as IComparisonFunction;

            if( ( comparisonFunction != null )
               && ( column != null ) )
            {
               comparisonFunction.DataComparer = column.DataComparer;
            }
         }

         #endregion Methods
      }
//end StatCache

      private class StatCacheList : ListBase
      {
         /// <summary>
         /// Typed list of StatCache entries holding at most one entry per key (function, data type,
         /// field name, running level). Entries are only appended, the indexer setter throws, and
         /// lookups are linear scans.
         /// </summary>
         public
         StatCacheList()
         {
         }

         /// <summary>
         /// Returns the position of the entry matching all four keys, or -1. Field names compare
         /// with the string == operator, which is ordinal and case-sensitive, so "Price" and
         /// "price" are different keys.
         /// </summary>
         public int
         IndexOf( StatFunction statFunction, Type dataType, String fieldName, int runningStatGroupLevel )
         {
            StatCache statCache = null;
            for( int i = 0; i < this.Count; i++ )
            {
               statCache = this[ i ];

               if( ( statCache.StatFunction == statFunction )
                  && ( statCache.DataType == dataType )
                  && ( statCache.FieldName == fieldName )
                  && ( statCache.RunningStatGroupLevel == runningStatGroupLevel ) )
               {
                  return i;
               }
            }

            return -1;
         }

         public int
         Add( StatCache value )
         {
            // GetStatCacheCreateIfNeeded uses the returned position directly as the index of the
            // new entry.
            return ListAdd( value );
         }

         public new StatCache
         this[ int index ]
         {
            get
            {
               return (StatCache)( base.ListGetItem( index ) );
            }
            set
            {
               throw new NotSupportedException( "The indexer setter is not supported by a StatCacheList object." );
            }
         }

         public new void
         Clear()
         {
            base.ListClear();
         }

         /// <summary>
         /// Validation hook that rejects anything that is not a StatCache and any entry whose
         /// four-part key is already present. This keeps the first match found by IndexOf the only
         /// match.
         /// </summary>
         protected override void
         OnValidate( object value )
         {
            base.OnValidate( value );

            StatCache statCache = value as StatCache;
            if( statCache == null )
            {
               throw new ArgumentException( "Only StatCache types can be added to a StatCacheList.", "value" );
            }

            if( this.IndexOf( statCache.StatFunction, statCache.DataType, statCache.FieldName, statCache.RunningStatGroupLevel ) > -1 )
            {
               throw new ArgumentException( "A similar object already exists." );
            }
         }
      }
//end StatCacheList

      #endregion Internal Classes

      #region Collapsed Property

      internal bool
      InternalCollapsed
      {
         // Returns only this group's own flag, unlike Collapsed, which is also true when an
         // ancestor is collapsed.
         get
         {
            return m_collapsed;
         }
      }

      /// <summary>
      /// Effective state: true when this group or any ancestor reached through ParentGroup is
      /// collapsed. The setter compares against the group's own flag, not this effective value. So
      /// for a group under a collapsed parent, Collapsed reads true, yet assigning true still
      /// collapses the group itself and raises CollapsedChanged.
      /// </summary>
      [Category( "Appearance" )]
      [Description( "Indicates if the group is collapsed." )]
      [ApplyToDesigner( true )]
      public bool
      Collapsed
      {
         get
         {
            if( m_collapsed == true )
            {
               return true;
            }

            GroupBase parentGroup = this.ParentGroup;
            return parentGroup != null && parentGroup.Collapsed;
         }
         set
         {
            // We only change this property when the current value
            //   is a different one.
            if( m_collapsed == value )
            {
               return;
            }

            if( value == true )
            {
               this.Collapse();
            }
            else
            {
               this.Expand();
            }
         }
      }

      /// <summary>
      /// Derived types can start out collapsed by overriding this. ResetCollapsed and
      /// ShouldSerializeCollapsed both compare against it.
      /// </summary>
      protected virtual bool DefaultCollapsed
      {
         get
         {
            return false;
         }
      }

      /// <summary>
      /// Goes through Collapse or Expand instead of setting the flag, so rows are repainted and
      /// CollapsedChanged is raised as for any other change. Each call does nothing when the group
      /// is already in that state.
      /// </summary>
      public void
      ResetCollapsed()
      {
         if( this.DefaultCollapsed == true )
         {
            this.Collapse();
         }
         else
         {
            this.Expand();
         }
      }

      /// <summary>
      /// Serialized only when the group's own flag differs from the default; a collapsed state that
      /// comes only from an ancestor is not serialized.
      /// </summary>
      private bool
      ShouldSerializeCollapsed()
      {
         return m_collapsed != this.DefaultCollapsed;
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the Collapsed property is changed" )]
      public event EventHandler CollapsedChanged
      {
         add
         {
            this.AddHandler( GroupBase.CollapsedChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( GroupBase.CollapsedChangedEventKey, value );
         }
      }

      /// <summary>
      /// Raised by Expand and Collapse after the rows' paint state has been updated, and also when
      /// the group is not painted.
      /// </summary>
      protected virtual void
      OnCollapsedChanged( EventArgs e )
      {
         this.RaiseEvent( GroupBase.CollapsedChangedEventKey, e );
      }

      private static readonly object CollapsedChangedEventKey = new object();
      private bool m_collapsed = false;

      #endregion

      #region IsCollapseRoot Property

      /// <summary>
      /// Supplied by derived types; the property is hidden from the property browser and not
      /// serialized.
      /// </summary>
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public abstract bool
      IsCollapseRoot
      {
         get;
      }

      #endregion IsCollapseRoot Property

      #region SideMargin Property

      /// <summary>
      /// Set by the constructor or by CopyGroupBaseFrom, with no setter. The designer serializes
      /// the margin's contents rather than replacing the object.
      /// </summary>
      [Category( "Appearance" )]
      [Description( "The side margin of the group." )]
      [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
      [MergableProperty( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      public GroupMargin
      SideMargin
      {
         get
         {
            return m_sideMargin;
         }
      }

      #endregion

      #region HeaderRows Property

      /// <summary>
      /// The live list this group traverses first. It is stored as a StructuredRowList and exposed
      /// as a RowList, and its contents are serialized.
      /// </summary>
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      public Xceed.Grid.Collections.RowList
      HeaderRows
      {
         get
         {
            return m_headerRows;
         }
      }

      #endregion

      #region FooterRows Property

      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      public Xceed.Grid.Collections.RowList
      FooterRows
      {
         get
         {
            return m_footerRows;
         }
      }

      #endregion

      #region ParentGroup Property

      /// <summary>
      /// Null in this class, which makes Collapsed, IsChildOf, InvokeOnDataRowsChanged and the
      /// statistic walks stop at this group. A derived type must override it for those walks to go
      /// further up.
      /// </summary>
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public virtual GroupBase
      ParentGroup
      {
         get
         {
            return null;
         }
      }

      #endregion ParentGroup

      #region ParentGrid Property

      /// <summary>
      /// Returns the grid set through SetParentGrid, or null;
      /// ResetContainingListWithoutRaisingEvent clears it. Because it is sealed, every group and
      /// detail grid reports this field directly.
      /// </summary>
      public sealed override DetailGrid
      ParentGrid
      {
         get
         {
            return m_parentGrid;
         }
      }

      internal void
      SetParentGrid( DetailGrid grid )
      {
         m_parentGrid = grid;
      }

      #endregion ParentGrid

      #region Groups Property

      /// <summary>
      /// The body subgroups, exposed read-only; the underlying StructuredGroupList is owned by this
      /// group.
      /// </summary>
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public Xceed.Grid.Collections.ReadOnlyGroupList
      Groups
      {
         get
         {
            return m_groups;
         }
      }

      #endregion

      #region Level Property

      /// <summary>
      /// -1 until SetLevel assigns a value. The statistic code treats -1 as not taking part in
      /// running statistics, and its same-level searches stop descending when a group's Level
      /// equals this one's.
      /// </summary>
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public int
      Level
      {
         get
         {
            return m_level;
         }
      }

      #endregion

      #region Title Property

      /// <summary>
      /// Read from the element's property store. When nothing is stored it falls back to
      /// DefaultTitle, which is an empty string in this class.
      /// </summary>
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public String
      Title
      {
         get
         {
            object localValue = this.GetPropertyValue( GroupBase.TitlePropertyKey );
            if( localValue != GridElementBase.PropertyNotSetObject )
            {
               return (String)localValue;
            }

            return this.DefaultTitle;
         }
         // Null is rejected rather than treated as a reset; ResetTitle handles the reset.
         // Assigning the value already stored does nothing, so there is no repaint and no
         // TitleChanged. Otherwise the value is stored, the group is invalidated, and then
         // TitleChanged is raised.
         set
         {
            if( value == null )
               throw new ArgumentNullException( "Title" );

            if( ( this.IsPropertyDefined( GroupBase.TitlePropertyKey ) ) && ( value.Equals( this.GetPropertyValue( GroupBase.TitlePropertyKey ) ) ) )
               return;

            this.SetPropertyValue( GroupBase.TitlePropertyKey, value );

            this.SmartInvalidate( false, true );
            this.OnTitleChanged( EventArgs.Empty );
         }
      }

      protected virtual String DefaultTitle
      {
         get
         {
            return String.Empty;
         }
      }

      /// <summary>
      /// Acts only when a value was stored, so calling it on a group that already uses the default
      /// title raises no event.
      /// </summary>
      public void ResetTitle()
      {
         if( this.IsPropertyDefined( GroupBase.TitlePropertyKey ) )
         {
            this.RemovePropertyValue( GroupBase.TitlePropertyKey );
            this.SmartInvalidate( false, true );
            this.OnTitleChanged( EventArgs.Empty );
         }
      }

      internal bool
      ShouldSerializeTitle()
      {
         return this.IsPropertyDefined( GroupBase.TitlePropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the Title property is changed." )]
      public event EventHandler TitleChanged
      {
         add
         {
            this.AddHandler( GroupBase.TitleChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( GroupBase.TitleChangedEventKey, value );
         }
      }

      protected virtual void
      OnTitleChanged( EventArgs e )
      {
         this.RaiseEvent( GroupBase.TitleChangedEventKey, e );
      }

      private static readonly object TitlePropertyKey = new object();
      private static readonly object TitleChangedEventKey = new object();

      #endregion Title Property

      #region CellEditorDisplayConditions Property

      /// <summary>
      /// Resolved in three steps: a value stored on this group, then the ambient value when
      /// IsCellEditorDisplayConditionsAmbient is true, then DefaultCellEditorDisplayConditions.
      /// Because AmbientParent returns null in this class, the ambient step also ends at the
      /// default unless a derived type overrides AmbientParent or the ambient members.
      /// </summary>
      [Category( "Behavior" )]
      [Description( "Represents under what conditions cell editors are displayed." )]
      [ApplyToDesigner( true )]
      public CellEditorDisplayConditions
      CellEditorDisplayConditions
      {
         get
         {
            object localValue = this.GetPropertyValue( GroupBase.CellEditorDisplayConditionsPropertyKey );
            if( localValue != GridElementBase.PropertyNotSetObject )
            {
               return (CellEditorDisplayConditions)localValue;
            }

            if( this.IsCellEditorDisplayConditionsAmbient == true )
            {
               return this.AmbientCellEditorDisplayConditions;
            }

            return this.DefaultCellEditorDisplayConditions;
         }
         // The feature license is checked before the equality test, so the check runs even when
         // the assigned value is unchanged. It goes through the owning GridControl when there is
         // one, and through the static Licenser otherwise.
         set
         {
            GridControl grid = this.GridControl;
            if( grid != null )
            {
               grid.VerifyLicense( FeatureID.CellEditorDisplayConditions );
            }
            else
            {
               Licenser.VerifyLicense( FeatureID.CellEditorDisplayConditions );
            }

            if( ( this.IsPropertyDefined( GroupBase.CellEditorDisplayConditionsPropertyKey ) ) && ( value.Equals( this.GetPropertyValue( GroupBase.CellEditorDisplayConditionsPropertyKey ) ) ) )
               return;

            this.SetPropertyValue( GroupBase.CellEditorDisplayConditionsPropertyKey, value );
            this.SmartInvalidate( true, true );
            this.OnCellEditorDisplayConditionsChanged( EventArgs.Empty );
         }
      }

      protected virtual CellEditorDisplayConditions
      DefaultCellEditorDisplayConditions
      {
         get
         {
            return Xceed.Grid.CellEditorDisplayConditions.None;
         }
      }

      /// <summary>
      /// Takes the value from AmbientParent when that is a GroupBase, so the setting flows down
      /// from an enclosing group. With no such parent it returns the default.
      /// </summary>
      protected virtual CellEditorDisplayConditions
      AmbientCellEditorDisplayConditions
      {
         get
         {
            GroupBase ambientGroupBase = this.AmbientParent as GroupBase;

            if( ambientGroupBase != null )
            {
               return ambientGroupBase.CellEditorDisplayConditions;
            }
            else
            {
               return this.DefaultCellEditorDisplayConditions;
            }
         }
      }

      /// <summary>
      /// True exactly when nothing is stored locally. It is virtual, so a derived type can change
      /// when the ambient value applies.
      /// </summary>
      [Browsable( false )]
      public virtual bool
      IsCellEditorDisplayConditionsAmbient
      {
         get
         {
            return ( !this.IsPropertyDefined( GroupBase.CellEditorDisplayConditionsPropertyKey ) );
         }
      }

      public void
      ResetCellEditorDisplayConditions()
      {
         if( this.IsPropertyDefined( GroupBase.CellEditorDisplayConditionsPropertyKey ) )
         {
            this.RemovePropertyValue( GroupBase.CellEditorDisplayConditionsPropertyKey );
            this.SmartInvalidate( true, true );
            this.OnCellEditorDisplayConditionsChanged( EventArgs.Empty );
         }
      }

      internal bool
      ShouldSerializeCellEditorDisplayConditions()
      {
         return this.IsPropertyDefined( GroupBase.CellEditorDisplayConditionsPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the CellEditorDisplayConditions property is changed." )]
      public event EventHandler CellEditorDisplayConditionsChanged
      {
         add
         {
            this.AddHandler( GroupBase.CellEditorDisplayConditionsChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( GroupBase.CellEditorDisplayConditionsChangedEventKey, value );
         }
      }

      protected virtual void
      OnCellEditorDisplayConditionsChanged( EventArgs e )
      {
         this.RaiseEvent( GroupBase.CellEditorDisplayConditionsChangedEventKey, e );
      }

      private static readonly object CellEditorDisplayConditionsPropertyKey = new object();
      private static readonly object CellEditorDisplayConditionsChangedEventKey = new object();

      #endregion CellEditorDisplayConditions Property

      #region ReportStyle Property

      /// <summary>
      /// Casts the base report style to GroupReportStyle. The cast holds as long as that style
      /// object comes from CreateReportStyle, which returns a GroupReportStyle.
      /// </summary>
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
      [Description( "The report style of the group." )]
      [Category( "Appearance" )]
      public Xceed.Grid.Reporting.GroupReportStyle
      ReportStyle
      {
         get
         {
            return (Xceed.Grid.Reporting.GroupReportStyle)base.ReportStyle;
         }
      }

      internal override Xceed.Grid.Reporting.GridElementReportStyle
      CreateReportStyle()
      {
         return new Xceed.Grid.Reporting.GroupReportStyle();
      }

      #endregion ReportStyle Property

      #region AccessibleDefaultActionDescription Property

      /// <summary>
      /// Stored in the property store, with a fixed English default. Assigning null resets to the
      /// default instead of throwing, unlike Title. None of the accessibility text properties
      /// invalidate the grid or raise change events.
      /// </summary>
      [Category( "Accessibility" )]
      [Description( "The default action description of the element for use by accessibility client applications." )]
      [Localizable( true )]
      public String
      AccessibleDefaultActionDescription
      {
         get
         {
            object localValue = this.GetPropertyValue( GroupBase.AccessibleDefaultActionDescriptionPropertyKey );
            if( localValue != GridElementBase.PropertyNotSetObject )
            {
               return (String)localValue;
            }

            return this.DefaultAccessibleDefaultActionDescription;
         }
         set
         {
            if( value == null )
            {
               this.ResetAccessibleDefaultActionDescription();
               return;
            }

            if( ( this.IsPropertyDefined( GroupBase.AccessibleDefaultActionDescriptionPropertyKey ) ) && ( value.Equals( this.GetPropertyValue( GroupBase.AccessibleDefaultActionDescriptionPropertyKey ) ) ) )
               return;

            this.SetPropertyValue( GroupBase.AccessibleDefaultActionDescriptionPropertyKey, value );
         }
      }

      protected virtual String
      DefaultAccessibleDefaultActionDescription
      {
         get
         {
            return "Expand / Collapse";
         }
      }

      public void
      ResetAccessibleDefaultActionDescription()
      {
         if( this.IsPropertyDefined( GroupBase.AccessibleDefaultActionDescriptionPropertyKey ) )
         {
            this.RemovePropertyValue( GroupBase.AccessibleDefaultActionDescriptionPropertyKey );
         }
      }

      internal bool
      ShouldSerializeAccessibleDefaultActionDescription()
      {
         return this.IsPropertyDefined( GroupBase.AccessibleDefaultActionDescriptionPropertyKey );
      }

      #endregion AccessibleDefaultActionDescription Property

      #region AccessibleDescription Property

      /// <summary>
      /// Same storage and null-means-reset rules as AccessibleDefaultActionDescription.
      /// </summary>
      [Category( "Accessibility" )]
      [Description( "The description of the element used by accessibility client applications." )]
      [Localizable( true )]
      public String
      AccessibleDescription
      {
         get
         {
            object localValue = this.GetPropertyValue( GroupBase.AccessibleDescriptionPropertyKey );
            if( localValue != GridElementBase.PropertyNotSetObject )
            {
               return (String)localValue;
            }

            return this.DefaultAccessibleDescription;
         }
         set
         {
            if( value == null )
            {
               this.ResetAccessibleDescription();
               return;
            }

            if( ( this.IsPropertyDefined( GroupBase.AccessibleDescriptionPropertyKey ) ) && ( value.Equals( this.GetPropertyValue( GroupBase.AccessibleDescriptionPropertyKey ) ) ) )
               return;

            this.SetPropertyValue( GroupBase.AccessibleDescriptionPropertyKey, value );
         }
      }

      protected virtual String
      DefaultAccessibleDescription
      {
         get
         {
            return "Expand or Collapse this item's content";
         }
      }

      public void
      ResetAccessibleDescription()
      {
         if( this.IsPropertyDefined( GroupBase.AccessibleDescriptionPropertyKey ) )
         {
            this.RemovePropertyValue( GroupBase.AccessibleDescriptionPropertyKey );
         }
      }

      internal bool
      ShouldSerializeAccessibleDescription()
      {
         return this.IsPropertyDefined( GroupBase.AccessibleDescriptionPropertyKey );
      }

      #endregion AccessibleDescription Property

      #region AccessibleName Property

      /// <summary>
      /// Same storage and null-means-reset rules as AccessibleDefaultActionDescription; only the
      /// default differs.
      /// </summary>
      [Category( "Accessibility" )]
      [Description( "The name of the element used by accessibility client applications." )]
      [Localizable( true )]
      public String
      AccessibleName
      {
         get
         {
            object localValue = this.GetPropertyValue( GroupBase.AccessibleNamePropertyKey );
            if( localValue != GridElementBase.PropertyNotSetObject )
            {
               return (String)localValue;
            }

            return this.DefaultAccessibleName;
         }
         set
         {
            if( value == null )
            {
               this.ResetAccessibleName();
               return;
            }

            if( ( this.IsPropertyDefined( GroupBase.AccessibleNamePropertyKey ) ) && ( value.Equals( this.GetPropertyValue( GroupBase.AccessibleNamePropertyKey ) ) ) )
               return;

            this.SetPropertyValue( GroupBase.AccessibleNamePropertyKey, value );
         }
      }

      /// <summary>
      /// Built from the runtime type's name through GenerateAccessibleName, so each derived group
      /// type gets its own default name.
      /// </summary>
      protected virtual String
      DefaultAccessibleName
      {
         get
         {
            return GenerateAccessibleName( GetType().Name );
         }
      }

      public void
      ResetAccessibleName()
      {
         if( this.IsPropertyDefined( GroupBase.AccessibleNamePropertyKey ) )
         {
            this.RemovePropertyValue( GroupBase.AccessibleNamePropertyKey );
         }
      }

      internal bool
      ShouldSerializeAccessibleName()
      {
         return this.IsPropertyDefined( GroupBase.AccessibleNamePropertyKey );
      }

      #endregion AccessibleName Property

      #region QueryAccessibilityHelp Event

      [Category( "Behavior" )]
      [Description( "Raised when an Accessibility client invokes help for that element" )]
      public event QueryAccessibilityHelpEventHandler QueryAccessibilityHelp
      {
         add
         {
            this.AddHandler( GroupBase.QueryAccessibilityHelpEventKey, value );
         }
         remove
         {
            this.RemoveHandler( GroupBase.QueryAccessibilityHelpEventKey, value );
         }
      }

      /// <summary>
      /// Raises QueryAccessibilityHelp through the element's handler store. It can be called from
      /// inside the assembly as well as from derived types.
      /// </summary>
      protected internal virtual void
      OnQueryAccessibilityHelp( QueryAccessibilityHelpEventArgs e )
      {
         this.RaiseEvent( GroupBase.QueryAccessibilityHelpEventKey, e );
      }

      private static readonly object AccessibleDefaultActionDescriptionPropertyKey = new object();
      private static readonly object AccessibleDescriptionPropertyKey = new object();
      private static readonly object AccessibleNamePropertyKey = new object();
      private static readonly object QueryAccessibilityHelpEventKey = new object();

      #endregion QueryAccessibilityHelp Event

      #region AccessibilityInstance Property

      /// <summary>
      /// Supplies the accessible object that wraps this group for accessibility clients.
      /// </summary>
      [StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = GroupBase.StrongNamePublicKey )]
      internal override GridElementAccessibleObject
      CreateAccessibilityInstance()
      {
         return new GroupBaseAccessibleObject( this );
      }

      #endregion AccessibilityInstance Property

      #region Methods

      /// <summary>
      /// Hook that Expand calls just before it clears the flag and repaints rows; it does nothing
      /// in this class.
      /// </summary>
      internal virtual void
      ExpandingGroupBase()
      {
      }

      /// <summary>
      /// Does nothing when the group's own flag is already false. The flag is cleared before the
      /// row walk because UpdatePaintableStateOfAllRowsOnCollapse skips data and subgroup lists
      /// while m_collapsed is true; clearing it first lets the body rows be marked paintable again.
      /// The repaint is skipped when the group itself is not painted, but CollapsedChanged is
      /// raised in both cases.
      /// </summary>
      public void
      Expand()
      {
         if( m_collapsed == true )
         {
            this.ExpandingGroupBase();

            m_collapsed = false;

            if( this.GetPaintable() == true )
            {
               // Starts null. The walk sets it to each header or footer row that stays painted,
               // and EndChangePaintableRowState receives the last such row.
               Row previousPaintableRow = null;
               // The paint manager is reached through m_parentGrid, so a painted group must have
               // its parent grid set before it is expanded.
               m_parentGrid.GridControl.PaintManager.BeginChangePaintableRowState();
               try
               {
                  this.UpdatePaintableStateOfAllRowsOnCollapse( true, true, ref previousPaintableRow );
               }
               finally
               {
                  m_parentGrid.GridControl.PaintManager.EndChangePaintableRowState( previousPaintableRow );
               }
            }

            this.OnCollapsedChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// Does nothing when the group is already collapsed. When the root grid's editing cell
      /// belongs to a row under this group, its edit ends first through LeaveEdit(true), before any
      /// row is hidden.
      /// </summary>
      public void
      Collapse()
      {
         if( m_collapsed == false )
         {
            MasterGrid rootGrid = this.GetRootGrid();

            if( rootGrid != null )
            {
               Cell editingCell = rootGrid.EditingCell;

               if( editingCell != null )
               {
                  // Every ancestor group of the editing row is compared with this group, so a cell
                  // inside a nested subgroup also ends its edit.
                  for( GroupBase parentGroup = editingCell.ParentRow.ParentGroup;
                     parentGroup != null;
                     parentGroup = parentGroup.ParentGroup )
                  {
                     if( parentGroup == this )
                     {
                        editingCell.LeaveEdit( true );
                        break;
                     }
                  }
               }
            }

            // Unlike Expand, the flag is set only after the walk.
            // UpdatePaintableStateOfAllRowsOnCollapse skips body lists while m_collapsed is true,
            // so setting it first would leave the data rows and subgroups marked paintable.
            if( this.GetPaintable() == true )
            {
               int rowPaintIndexOffset = 0;
               // previousPaintableRow becomes the paintable row just before this group's first
               // paintable row, or null when the group has none. rowPaintIndexOffset is carried
               // through both lookups.
               Row previousPaintableRow = this.GetFirstRow( RowState.Paintable, ref rowPaintIndexOffset );

               previousPaintableRow = ( previousPaintableRow == null ) ? null : rootGrid.GetPreviousGridRow( previousPaintableRow, RowState.Paintable, ref rowPaintIndexOffset );

               rootGrid.GridControl.PaintManager.BeginChangePaintableRowState();
               try
               {
                  this.UpdatePaintableStateOfAllRowsOnCollapse( false, true, ref previousPaintableRow );

                  m_collapsed = true;
               }
               finally
               {
                  rootGrid.GridControl.PaintManager.EndChangePaintableRowState( previousPaintableRow );
               }
            }
            else
            {
               // A group that is not painted only needs its flag changed.
               m_collapsed = true;
            }

            this.OnCollapsedChanged( EventArgs.Empty );
         }
      }

      #endregion // Methods

      #region SortedDataRows Property

      /// <summary>
      /// Without recursion, or when there are no subgroups, this returns the group's own live list
      /// rather than a copy. With recursion it builds a new list, created with the recursive row
      /// count, that holds this group's rows and then each subgroup's rows, depth-first in subgroup
      /// order. For example, no rows of its own plus subgroups holding 3 and 2 rows gives a 5-row
      /// list.
      /// </summary>
      public Xceed.Grid.Collections.ReadOnlyDataRowList
      GetSortedDataRows( bool recursive )
      {
         if( recursive == true && m_groups.Count != 0 )
         {
            Xceed.Grid.Collections.ReadOnlyDataRowList readOnlyDataRowList = new Xceed.Grid.Collections.ReadOnlyDataRowList( this.GetSortedDataRowCount( recursive ) );

            if( m_sortedDataRows.Count != 0 )
            {
               foreach( DataRow dataRow in m_sortedDataRows )
               {
                  readOnlyDataRowList.InternalAdd( dataRow );
               }
            }

            foreach( Group group in m_groups )
            {
               foreach( DataRow dataRow in group.GetSortedDataRows( true ) )
               {
                  readOnlyDataRowList.InternalAdd( dataRow );
               }
            }

            return readOnlyDataRowList;
         }

         return m_sortedDataRows;
      }

      /// <summary>
      /// The recursive count adds each subgroup's recursive count to this group's own count,
      /// matching the number of rows GetSortedDataRows(true) returns.
      /// </summary>
      public int
      GetSortedDataRowCount( bool recursive )
      {
         if( recursive == true )
         {
            int rowsInGroupCount = m_sortedDataRows.Count;

            foreach( Group group in m_groups )
            {
               rowsInGroupCount += group.GetSortedDataRowCount( true );
            }

            return rowsInGroupCount;
         }

         return m_sortedDataRows.Count;
      }

      #endregion

      #region Internal Properties

      /// <summary>
      /// Gives code in the assembly the writable structured list that GetSortedDataRows hands out
      /// read-only.
      /// </summary>
      internal Xceed.Grid.Collections.StructuredDataRowList
      SortedDataRows
      {
         get
         {
            return m_sortedDataRows;
         }
      }

      #endregion Internal Properties

      #region Methods

      /// <summary>
      /// Keeps the paint manager in step with visibility. If the group is painted now and the new
      /// value hides it (False, or Ambient while the parent or the default is not visible), its
      /// rows are marked unpaintable inside a Begin/EndChangePaintableRowState pair before the base
      /// stores the value. If it was not painted and is painted afterwards, its rows are marked
      /// paintable after the base call, with no neighbor rows given.
      /// </summary>
      protected sealed override void SetVisibleCore( AmbientBool visible )
      {
         bool oldPaintable = this.GetPaintable();

         MasterGrid rootGrid = this.GetRootGrid();
         // A root grid is required; its GridControl is read without a null check.
         GridControl gridControl = rootGrid.GridControl;

         if( ( oldPaintable == true )
            && ( ( visible == AmbientBool.False ) || ( ( visible == AmbientBool.Ambient ) && ( ( this.ParentVisible == false ) || ( this.DefaultVisible == false ) ) ) ) )
         {
            int rowPaintIndexOffset = 0;
            Row previousPaintableRow = null;
            // nextPaintableRow is set to the paintable row that precedes this group's first row,
            // and previousPaintableRow to the paintable row that follows its last row. Both stay
            // null when the group has no paintable row. rowPaintIndexOffset is shared across all
            // four lookups.
            Row nextPaintableRow = this.GetFirstRow( RowState.Paintable, ref rowPaintIndexOffset );

            if( nextPaintableRow != null )
            {
               nextPaintableRow = rootGrid.GetPreviousGridRow( nextPaintableRow, RowState.Paintable, ref rowPaintIndexOffset );

               previousPaintableRow = this.GetLastRow( RowState.Paintable, ref rowPaintIndexOffset );

               previousPaintableRow = rootGrid.GetNextGridRow( previousPaintableRow, RowState.Paintable, ref rowPaintIndexOffset );
            }

            gridControl.PaintManager.BeginChangePaintableRowState();
            try
            {
               // The preceding row goes into the previousPaintableRow parameter and the following
               // row into the nextPaintableRow parameter. The rows are marked before the base
               // stores the new visibility, so the walk still sees them as paintable.
               this.UpdatePaintableStateOfAllRowsOnVisibleChanged( false, nextPaintableRow, previousPaintableRow );

               // The base call sits inside the try, so EndChangePaintableRowState runs even when
               // storing the value throws.
               base.SetVisibleCore( visible );
            }
            finally
            {
               gridControl.PaintManager.EndChangePaintableRowState( nextPaintableRow );
            }
         }
         else
         {
            // optimization: only handle the rows if the visibility changes.
            base.SetVisibleCore( visible );
         }

         // Only the change from not painted to painted is handled here; the opposite change was
         // handled above.
         if( ( this.GetPaintable() != oldPaintable ) && ( oldPaintable == false ) )
         {
            gridControl.PaintManager.BeginChangePaintableRowState();
            try
            {
               this.UpdatePaintableStateOfAllRowsOnVisibleChanged( true, null, null );
            }
            finally
            {
               gridControl.PaintManager.EndChangePaintableRowState( null );
            }
         }
      }

      #endregion Methods

      #region Internal Properties

      /// <summary>
      /// The list that holds this group. A group already in a list cannot be put directly into
      /// another one; it must first be set to null. Assigning the same list again does nothing.
      /// </summary>
      internal Xceed.Grid.Collections.IStructuredList
      ContainingList
      {
         get
         {
            return m_containingList;
         }
         set
         {
            if( ( m_containingList != null ) && ( value != null ) )
            {
               throw new InvalidOperationException( "An attempt was made to add a group that already exists in a grid." );
            }

            if( m_containingList == value )
            {
               return;
            }

            Xceed.Grid.Collections.IStructuredList oldContainingList = m_containingList;
            // The field changes before OnContainingListChanged runs, so the handler sees the new
            // list and receives the old one as its argument. The paint-manager pair is used only
            // when a parent grid with a GridControl is known.
            m_containingList = value;

            GridControl gridControl = ( (m_parentGrid == null) ? null : m_parentGrid.GridControl );
            PaintManager paintManager = ( ( gridControl == null ) ? ( null ) : gridControl.PaintManager );

            if( paintManager != null )
            {
               paintManager.BeginChangePaintableRowState();
            }

            try
            {
               this.OnContainingListChanged( oldContainingList );
            }
            finally
            {
               if( paintManager != null )
               {
                  paintManager.EndChangePaintableRowState( null );
               }
            }
         }
      }

      /// <summary>
      /// Detaches this group and everything under it without raising events. The parent grid and
      /// containing list are cleared, data lists are emptied with ClearWithoutRaisingEvent, and
      /// subgroups are reset recursively. Each header or footer row is reset and then asked to
      /// change its parent grid to match its list. unbindSubGrid is passed unchanged to every
      /// level.
      /// </summary>
      [StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = GroupBase.StrongNamePublicKey )]
      internal virtual void
      ResetContainingListWithoutRaisingEvent( bool unbindSubGrid )
      {
         m_parentGrid = null;
         m_containingList = null;

         for( Xceed.Grid.Collections.IStructuredList list = this.GetFirstList( /*onlyBody=*/true, /*includeCollapsedRows=*/true );
            list != null;
            list = this.GetNextList( list, /*onlyBody=*/true, /*includeCollapsedRows=*/true ) )
         {
            switch( list.ListType )
            {
               case Xceed.Grid.Collections.StructuredListType.Data:
               {
                  Xceed.Grid.Collections.StructuredDataRowList dataRows = list as Xceed.Grid.Collections.StructuredDataRowList;
                  if( dataRows == null )
                     continue;

                  dataRows.ClearWithoutRaisingEvent( unbindSubGrid );

                  continue;
               }
               case Xceed.Grid.Collections.StructuredListType.Group:
               {
                  int groupCount = list.Count;

                  Xceed.Grid.Collections.StructuredGroupList groups = list as Xceed.Grid.Collections.StructuredGroupList;
                  if( groups == null )
                     continue;

                  for( int i = 0; i < groupCount; i++ )
                  {
                     groups[ i ].ResetContainingListWithoutRaisingEvent( unbindSubGrid );
                  }

                  continue;
               }
            }

            // Only lists that are neither data lists nor group lists get here; with this class's
            // traversal those are the header and footer row lists.
            int count = list.Count;

            Xceed.Grid.Collections.StructuredRowList groupRows = list as Xceed.Grid.Collections.StructuredRowList;
            if( groupRows == null )
               continue;

            for( int i = 0; i < count; i++ )
            {
               groupRows[ i ].ResetContainingListWithoutRaisingEvent( unbindSubGrid );
               // ChangeParentGridIfNeeded runs after the row's own reset and receives the row's
               // list.
               groupRows[ i ].ChangeParentGridIfNeeded( groupRows );
            }
         }
      }

      #endregion Internal Properties

      #region Built Property

      /// <summary>
      /// InvokeOnDataRowsChanged forwards to a parent only when the parent's flag is true, and
      /// DetachFromTemplate copies the flag from the template.
      /// </summary>
      internal bool
      Built
      {
         get
         {
            return m_built;
         }
         set
         {
            m_built = value;
         }
      }

      #endregion Built Property

      #region Index Property

      /// <summary>
      /// A plain field that is -1 by default. The statistic code finds a group's position through
      /// ContainingList.IndexOf, not through this value.
      /// </summary>
      internal int
      Index
      {
         get
         {
            return m_index;
         }
         set
         {
            m_index = value;
         }
      }

      #endregion Index Property

      #region InputValidator Property

      /// <summary>
      /// Public entry point for validating this group's content. It returns true at once, without
      /// looking up the root grid, when children are not to be validated, or when invisible
      /// elements are excluded and this group is not painted. Otherwise it copies the error icon
      /// and blink settings to the root grid and validates the contents, unless the group is listed
      /// in ignoredElements. It also returns true when there is no root grid or when the group is
      /// ignored.
      /// </summary>
      [EditorBrowsable( EditorBrowsableState.Never )]
      public bool
      InputValidatorValidateAndSetErrorParameters( Delegate validationDelegate,
         bool validateChildren, bool validateInvisibleElements, Object[] ignoredElements,
         System.Drawing.Icon errorIcon, int blinkRate, ErrorBlinkStyle blinkStyle )
      {
         // Optimization: Make this check before calling GetRootGrid.
         if( ( validateChildren == false )
            || ( ( validateInvisibleElements == false ) && ( this.GetPaintableAssumingParentIsPaintable() == false ) ) )
            return true;

         MasterGrid rootGrid = this.GetRootGrid();
         if( rootGrid != null )
         {
            rootGrid.ErrorBlinkRate = blinkRate;
            rootGrid.ErrorIcon = errorIcon;
            rootGrid.ErrorBlinkStyle = blinkStyle;

            bool isThisGroupInIgnoredElements = false;

            if( ignoredElements != null )
            {
               Type groupType = this.GetType();

               for( int i = 0; i < ignoredElements.Length; i++ )
               {
                  // An entry matches either the group instance itself or a Type equal to its exact
                  // runtime type; a base type in the list does not match a derived group.
                  if( ( ignoredElements[ i ].Equals( this ) ) || ( ignoredElements[ i ].Equals( groupType ) ) )
                  {
                     isThisGroupInIgnoredElements = true;
                     break;
                  }
               }
            }

            if( isThisGroupInIgnoredElements == false )
            {
               // validateChildren is passed as true because the false case already returned above.
               return this.InputValidatorValidate( validationDelegate, true, validateInvisibleElements, ignoredElements );
            }
         }

         return true;
      }

      /// <summary>
      /// Visits header rows, body and footer rows, including those of collapsed groups. For each
      /// data row, its detail grids are validated before the row itself; subgroups recurse, and
      /// among header and footer rows only CellRows are validated. An element that is not painted
      /// is skipped unless validateInvisibleElements is set. An element that matches
      /// ignoredElements, by instance or exact type, is skipped.
      /// </summary>
      internal bool
      InputValidatorValidate( Delegate validationDelegate,
         bool validateChildren, bool validateInvisibleElements, Object[] ignoredElements )
      {
         bool isElementValid = true;

         for( Xceed.Grid.Collections.IStructuredList list = this.GetFirstList( /*onlyBody=*/false, /*includeCollapsedRows=*/true );
            list != null;
            list = this.GetNextList( list, /*onlyBody=*/false, /*includeCollapsedRows=*/true ) )
         {
            switch( list.ListType )
            {
               case Xceed.Grid.Collections.StructuredListType.Data:
               {
                  int count = list.Count;

                  Xceed.Grid.Collections.StructuredDataRowList dataRows = list as Xceed.Grid.Collections.StructuredDataRowList;
                  if( dataRows == null )
                     continue;

                  for( int j = 0; j < count; j++ )
                  {
                     DataRow dataRow = dataRows[ j ];

                     if( ( dataRow.GetPaintableAssumingParentIsPaintable() == false )
                        && ( validateInvisibleElements == false ) )
                        continue;

                     // Validate all DetailGrids first.
                     Xceed.Grid.Collections.ReadOnlyDetailGridList readOnlyDetailGridList = dataRow.GetDetailGridsCore();
                     int detailGridsCount = ( readOnlyDetailGridList == null ) ? ( 0 ) : ( readOnlyDetailGridList.Count );

                     for( int i = 0; i < detailGridsCount; i++ )
                     {
                        DetailGrid detailGrid = readOnlyDetailGridList[ i ];

                        if( ( validateInvisibleElements == false )
                           && ( detailGrid.GetPaintableAssumingParentIsPaintable() == false ) )
                           continue;

                        bool isDetailGridInIgnoredElements = false;

                        if( ignoredElements != null )
                        {
                           Type detailGridType = detailGrid.GetType();

                           for( int k = 0; k < ignoredElements.Length; k++ )
                           {
                              if( ( ignoredElements[ k ].Equals( detailGrid ) ) || ( ignoredElements[ k ].Equals( detailGridType ) ) )
                              {
                                 isDetailGridInIgnoredElements = true;
                                 break;
                              }
                           }
                        }

                        if( isDetailGridInIgnoredElements == false )
                        {
                           // &= always evaluates the call on its right, so after one element fails
                           // the remaining ones are still validated. The result is true only when
                           // every validated element returned true.
                           isElementValid &= detailGrid.InputValidatorValidate( validationDelegate, validateChildren, validateInvisibleElements, ignoredElements );
                        }
                     }

                     bool isDataRowInIgnoredElements = false;

                     if( ignoredElements != null )
                     {
                        Type dataRowType = dataRow.GetType();

                        for( int k = 0; k < ignoredElements.Length; k++ )
                        {
                           if( ( ignoredElements[ k ].Equals( dataRow ) ) || ( ignoredElements[ k ].Equals( dataRowType ) ) )
                           {
                              isDataRowInIgnoredElements = true;
                              break;
                           }
                        }
                     }

                     if( isDataRowInIgnoredElements == false )
                     {
                        isElementValid &= dataRow.InputValidatorValidate( validationDelegate, validateChildren, validateInvisibleElements, ignoredElements );
                     }
                  }

                  continue;
               }
               case Xceed.Grid.Collections.StructuredListType.Group:
               {
                  int count = list.Count;

                  Xceed.Grid.Collections.StructuredGroupList groups = list as Xceed.Grid.Collections.StructuredGroupList;
                  if( groups == null )
                     continue;

                  for( int i = 0; i < count; i++ )
                  {
                     Group group = groups[ i ];

                     if( ( validateInvisibleElements == false )
                        && ( group.GetPaintableAssumingParentIsPaintable() == false ) )
                        continue;

                     bool isGroupInIgnoredElements = false;

                     if( ignoredElements != null )
                     {
                        Type groupType = group.GetType();

                        for( int j = 0; j < ignoredElements.Length; j++ )
                        {
                           if( ( ignoredElements[ j ].Equals( group ) ) || ( ignoredElements[ j ].Equals( groupType ) ) )
                           {
                              isGroupInIgnoredElements = true;
                              break;
                           }
                        }
                     }

                     if( isGroupInIgnoredElements == false )
                     {
                        isElementValid &= group.InputValidatorValidate( validationDelegate, validateChildren, validateInvisibleElements, ignoredElements );
                     }
                  }

                  continue;
               }
            }

            int elementCount = list.Count;

            Xceed.Grid.Collections.StructuredRowList groupRows = list as Xceed.Grid.Collections.StructuredRowList;
            if( groupRows == null )
               continue;

            DetailGrid parentDetailGrid = this as DetailGrid;

            if( parentDetailGrid == null )
            {
               parentDetailGrid = m_parentGrid;
            }

            for( int j = 0; j < elementCount; j++ )
            {
               CellRow cellRow = groupRows[ j ] as CellRow;

               if( cellRow == null )
                  continue;

               if( ( validateInvisibleElements == false )
                  && ( cellRow.GetPaintableAssumingParentIsPaintable() == false ) )
                  continue;

               bool isColumnInRowInIgnoredElements = false;

               if( ignoredElements != null )
               {
                  Type columnInRowType = cellRow.GetType();

                  for( int i = 0; i < ignoredElements.Length; i++ )
                  {
                     if( ( ignoredElements[ i ].Equals( cellRow ) ) || ( ignoredElements[ i ].Equals( columnInRowType ) ) )
                     {
                        isColumnInRowInIgnoredElements = true;
                        break;
                     }
                  }
               }

               if( isColumnInRowInIgnoredElements == false )
               {
                  isElementValid &= cellRow.InputValidatorValidate( validationDelegate, validateChildren, validateInvisibleElements, ignoredElements );
               }
            }
         }

         return isElementValid;
      }

      #endregion InputValidator Property

      #region DataRowsChanged Event/Methods

      [Category( "Data" )]
      [Description( "Raised when modifications are made to the content of a cell in a data row and when a data row is added or removed from the group." )]
      public event EventHandler DataRowsChanged
      {
         add
         {
            this.AddHandler( GroupBase.DataRowsChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( GroupBase.DataRowsChangedEventKey, value );
         }
      }

      protected virtual void
      OnDataRowsChanged( EventArgs e )
      {
         this.RaiseEvent( GroupBase.DataRowsChangedEventKey, e );
      }

      private static readonly object DataRowsChangedEventKey = new object();

      #endregion DataRowsChanged Event/Methods

      #region AmbientParent Internal Property

      /// <summary>
      /// Returning null stops ambient lookups at the group, which is why
      /// AmbientCellEditorDisplayConditions falls back to its default in this class.
      /// </summary>
      public override GridElement
      AmbientParent
      {
         get
         {
            // Path beyond the group level are not valid.
            return null;
         }
      }

      #endregion Ambient Parent Property

      #region Methods

      /// <summary>
      /// Raises DataRowsChanged on this group and marks its cached statistics stale, along with
      /// running entries in the groups that follow it. Each header and footer row then reacts
      /// through OnSiblingDataRowsChanged, and the whole step repeats on the parent group. For
      /// example, a change in a level-2 group raises the event on it, then on its level-1 parent,
      /// then on the level-0 grandparent, stopping at the first parent that is null or not Built.
      /// </summary>
      internal void
      InvokeOnDataRowsChanged( EventArgs e )
      {
         this.OnDataRowsChanged( e );

         this.ResetStatFunctionsFromThisGroupOn();

         // propagate the event to next groups/detailgrids
         for( Xceed.Grid.Collections.IStructuredList list = this.GetFirstList( /*onlyBody=*/false, /*includeCollapsedRows=*/true );
            list != null;
            list = this.GetNextList( list, /*onlyBody=*/false, /*includeCollapsedRows=*/true ) )
         {
            switch( list.ListType )
            {
               case Xceed.Grid.Collections.StructuredListType.Data:
                  // Data rows and subgroups are not notified here; only rows in header and footer
                  // lists receive OnSiblingDataRowsChanged.
                  continue;

               default:
               {
                  int count = list.Count;

                  Xceed.Grid.Collections.StructuredRowList detailGrids = list as Xceed.Grid.Collections.StructuredRowList;
                  if( detailGrids == null )
                     continue;

                  for( int i = 0; i < count; i++ )
                  {
                     detailGrids[ i ].OnSiblingDataRowsChanged( e );
                  }
               }
               break;

               case Xceed.Grid.Collections.StructuredListType.Group:
                  continue;
            }
         }

         GroupBase parentGroup = this.ParentGroup;
         if( ( parentGroup != null )
            && ( parentGroup.Built == true ) )
         {
            parentGroup.InvokeOnDataRowsChanged( e );
         }
      }

      /// <summary>
      /// After the group moves to a new list, each header and footer row updates its parent grid to
      /// match its list. When the group is painted and a paint manager is available, each row that
      /// is paintable is reported to it as newly paintable, with no neighbor rows given. Data rows
      /// and subgroups are not visited. The ContainingList setter wraps this call in a
      /// Begin/EndChangePaintableRowState pair.
      /// </summary>
      [StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = GroupBase.StrongNamePublicKey )]
      internal virtual void
      OnContainingListChanged( Xceed.Grid.Collections.IStructuredList oldContainingList )
      {
         bool paintable = this.GetPaintable();

         PaintManager paintManager = null;
         if( paintable == true )
         {
            GridControl gridControl = this.GridControl;
            if( gridControl != null )
            {
               paintManager = gridControl.PaintManager;
            }
         }

         for( Xceed.Grid.Collections.IStructuredList list = this.GetFirstList( /*onlyBody=*/true, /*includeCollapsedRows=*/true );
            list != null;
            list = this.GetNextList( list, /*onlyBody=*/true, /*includeCollapsedRows=*/true ) )
         {
            switch( list.ListType )
            {
               case Xceed.Grid.Collections.StructuredListType.Data:
                  continue;

               default:
               {
                  int rowCount = list.Count;

                  Xceed.Grid.Collections.StructuredRowList rows = list as Xceed.Grid.Collections.StructuredRowList;
                  if( rows == null )
                     continue;

                  DetailGrid parentDetailGrid = this as DetailGrid;

                  if( parentDetailGrid == null )
                  {
                     parentDetailGrid = m_parentGrid;
                  }

                  for( int i = 0; i < rowCount; i++ )
                  {
                     Row curRow = rows[ i ];

                     // Every row updates its parent grid, whether or not it is painted.
                     curRow.ChangeParentGridIfNeeded( list );

                     if( paintManager != null )
                     {
                        if( ( paintable == true )
                           && ( curRow.GetPaintableAssumingParentIsPaintable() == true ) )
                        {
                           paintManager.ChangePaintableRowState( curRow, parentDetailGrid, false /*currentlyPaintable*/, true /*paintable*/, null, null, true );
                        }
                     }
                  }
               }
               break;

               case Xceed.Grid.Collections.StructuredListType.Group:
                  continue;
            }
         }
      }

      #endregion Methods

      #region Internal Methods

      /// <summary>
      /// Traversal starts at the header rows; this implementation does not consult onlyBody or
      /// includeCollapsedRows.
      /// </summary>
      [StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = GroupBase.StrongNamePublicKey )]
      internal virtual Xceed.Grid.Collections.IStructuredList
      GetFirstList( bool onlyBody, bool includeCollapsedRows )
      {
         return m_headerRows;
      }

      [StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = GroupBase.StrongNamePublicKey )]
      internal virtual Xceed.Grid.Collections.IStructuredList
      GetLastList( bool onlyBody, bool includeCollapsedRows )
      {
         return m_footerRows;
      }

      /// <summary>
      /// The order is header, body, footer, then null. The body is the subgroup list when there are
      /// subgroups and the sorted data row list otherwise, so only one of the two is visited. A
      /// collapsed group with collapsed rows excluded goes straight from header to footer. A null
      /// list or the footer list gives null.
      /// </summary>
      [StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = GroupBase.StrongNamePublicKey )]
      internal virtual Xceed.Grid.Collections.IStructuredList
      GetNextList( Xceed.Grid.Collections.IStructuredList list, bool onlyBody, bool includeCollapsedRows )
      {
         if( list == null )
            return null;

         switch( list.ListType )
         {
            case Xceed.Grid.Collections.StructuredListType.Header:
            {
               if( ( m_collapsed == true )
                  && ( includeCollapsedRows == false ) )
               {
                  return m_footerRows;
               }

               if( m_groups.Count == 0 )
               {
                  return m_sortedDataRows;
               }

               return m_groups;
            }
            case Xceed.Grid.Collections.StructuredListType.Data:
            case Xceed.Grid.Collections.StructuredListType.Group:
               return m_footerRows;
         }

         return null;
      }

      /// <summary>
      /// Walks the same sequence backward: footer, body, header, then null. It applies the same
      /// collapsed and body rules as GetNextList.
      /// </summary>
      [StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = GroupBase.StrongNamePublicKey )]
      internal virtual Xceed.Grid.Collections.IStructuredList
      GetPreviousList( Xceed.Grid.Collections.IStructuredList list, bool onlyBody, bool includeCollapsedRows )
      {
         if( list == null )
            return null;

         switch( list.ListType )
         {
            case Xceed.Grid.Collections.StructuredListType.Footer:
            {
               if( ( m_collapsed == true )
                  && ( includeCollapsedRows == false ) )
               {
                  return m_headerRows;
               }

               if( m_groups.Count == 0 )
               {
                  return m_sortedDataRows;
               }

               return m_groups;
            }
            case Xceed.Grid.Collections.StructuredListType.Data:
            case Xceed.Grid.Collections.StructuredListType.Group:
               return m_headerRows;
         }

         return null;
      }

      /// <summary>
      /// Points the cells of every header and footer CellRow at the matching column from
      /// newColumns. Data rows and subgroups are skipped, so CopyDataFrom calls this on each cloned
      /// subgroup separately.
      /// </summary>
      internal void
      AssignNewColumnOnCells( Column[] newColumns )
      {
         for( Xceed.Grid.Collections.IStructuredList list = this.GetFirstList( /*onlyBody=*/false, /*includeCollapsedRows=*/true );
              list != null;
              list = this.GetNextList( list, /*onlyBody=*/false, /*includeCollapsedRows=*/true ) )
         {
            switch( list.ListType )
            {
               case Xceed.Grid.Collections.StructuredListType.Data:
                  continue;
               
               default:
               {
                  int rowCount = list.Count;

                  Xceed.Grid.Collections.StructuredRowList detailGrids = list as Xceed.Grid.Collections.StructuredRowList;
                  if( detailGrids == null )
                     continue;

                  for( int i = 0; i < rowCount; i++ )
                  {
                     CellRow cellRow = detailGrids[ i ] as CellRow;
                     if( cellRow == null )
                        continue;

                     cellRow.AssignNewColumnOnCells( newColumns );
                  }
               }
               break;

               case Xceed.Grid.Collections.StructuredListType.Group:
                  continue;
            }
         }
      }

      /// <summary>
      /// Searches in display order, skipping collapsed bodies, for the first painted data row whose
      /// CanBeCurrent is true, and stores it in row. paintIndexOffset grows by one for each painted
      /// row passed over, header rows included. For example, two painted header rows, then a
      /// painted data row that cannot be current, then one that can, add 3 to the offset and set
      /// row to the fourth row. row should be null on entry, because the subgroup loop stops once
      /// row is non-null.
      /// </summary>
      internal void
      CalculateFirstCurrentableDataRow( ref Row row, ref int paintIndexOffset )
      {
         for( Xceed.Grid.Collections.IStructuredList list = this.GetFirstList( /*onlyBody=*/true, /*includeCollapsedRows=*/false );
              list != null;
              list = this.GetNextList( list, /*onlyBody=*/true, /*includeCollapsedRows=*/false ) )
         {
            switch( list.ListType )
            {
               case Xceed.Grid.Collections.StructuredListType.Data:
               {
                  int rowCount = list.Count;

                  for( int i = 0; i < rowCount; i++ )
                  {
                     DataRow dataRow = (DataRow)( list[ i ] );

                     if( dataRow.GetPaintableAssumingParentIsPaintable() == true )
                     {
                        if( dataRow.CanBeCurrent )
                        {
                           row = dataRow;
                           return;
                        }

                        paintIndexOffset++;
                     }
                  }
               }
               break;

               case Xceed.Grid.Collections.StructuredListType.Group:
               {
                  int rowCount = list.Count;

                  for( int i = 0; i < rowCount; i++ )
                  {
                     Group group = (Group)( list[ i ] );

                     // The recursion shares row and paintIndexOffset, so painted rows skipped
                     // inside subgroups are counted as well.
                     group.CalculateFirstCurrentableDataRow( ref row, ref paintIndexOffset );

                     if( row != null )
                        return;
                  }
               }
               break;

               default:
               {
                  int rowCount = list.Count;

                  for( int i = 0; i < rowCount; i++ )
                  {
                     Row gridRow = (Row)( list[ i ] );

                     if( gridRow.GetPaintableAssumingParentIsPaintable() == true )
                        paintIndexOffset++;
                  }
               }
               break;
            }
         }
      }

      /// <summary>
      /// Asks each list in display order, with collapsed bodies excluded, for its first row in the
      /// given state. paintIndexOffset is passed by reference through every list, and the first
      /// non-null answer is returned, or null when none is found.
      /// </summary>
      internal Row
      GetFirstRow( RowState rowState, ref int paintIndexOffset )
      {
         for( Xceed.Grid.Collections.IStructuredList list = this.GetFirstList( /*onlyBody=*/true, /*includeCollapsedRows=*/false );
              list != null;
              list = this.GetNextList( list, /*onlyBody=*/true, /*includeCollapsedRows=*/false ) )
         {
            Row result = list.GetFirstRow( rowState, ref paintIndexOffset );

            if( result != null )
               return result;
         }

         return null;
      }

      /// <summary>
      /// Mirror of GetFirstRow: the lists are asked from the footer backward, each for its last row
      /// in the given state.
      /// </summary>
      internal Row
      GetLastRow( RowState rowState, ref int paintIndexOffset )
      {
         for( Xceed.Grid.Collections.IStructuredList list = this.GetLastList( /*onlyBody=*/true, /*includeCollapsedRows=*/false );
              list != null;
              list = this.GetPreviousList( list, /*onlyBody=*/true, /*includeCollapsedRows=*/false ) )
         {
            Row result = list.GetLastRow( rowState, ref paintIndexOffset );

            if( result != null )
               return result;
         }

         return null;
      }

      internal void
      SetLevel( int level )
      {
         m_level = level;
      }

      /// <summary>
      /// Adds a cell for the new column to every header and footer CellRow, here and in all
      /// subgroups, collapsed or not. Data rows are skipped.
      /// </summary>
      internal void
      AddColumn( Column column )
      {
         for( Xceed.Grid.Collections.IStructuredList list = this.GetFirstList( /*onlyBody=*/false, /*includeCollapsedRows=*/true );
              list != null;
              list = this.GetNextList( list, /*onlyBody=*/false, /*includeCollapsedRows=*/true ) )
         {
            switch( list.ListType )
            {
               case Xceed.Grid.Collections.StructuredListType.Data:
                  continue;

               case Xceed.Grid.Collections.StructuredListType.Group:
               {
                  int rowCount = list.Count;

                  Xceed.Grid.Collections.StructuredGroupList groups = list as Xceed.Grid.Collections.StructuredGroupList;
                  if( groups == null )
                     continue;

                  for( int i = 0; i < rowCount; i++ )
                  {
                     groups[ i ].AddColumn( column );
                  }
               }
               break;

               default:
               {
                  int rowCount = list.Count;

                  Xceed.Grid.Collections.StructuredRowList detailGrids = list as Xceed.Grid.Collections.StructuredRowList;
                  if( detailGrids == null )
                     continue;

                  for( int i = 0; i < rowCount; i++ )
                  {
                     CellRow cellRow = detailGrids[ i ] as CellRow;
                     if( cellRow == null )
                        continue;

                     cellRow.AddCell( column );
                  }
               }
               break;
            }
         }
      }

      /// <summary>
      /// Removes the column's cell from every header and footer CellRow, here and in all subgroups,
      /// collapsed or not. Data rows are skipped.
      /// </summary>
      internal void
      RemoveColumn( Column column )
      {
         for( Xceed.Grid.Collections.IStructuredList list = this.GetFirstList( /*onlyBody=*/false, /*includeCollapsedRows=*/true );
              list != null;
              list = this.GetNextList( list, /*onlyBody=*/false, /*includeCollapsedRows=*/true ) )
         {
            switch( list.ListType )
            {
               case Xceed.Grid.Collections.StructuredListType.Data:
                  continue;

               case Xceed.Grid.Collections.StructuredListType.Group:
               {
                  int rowCount = list.Count;

                  Xceed.Grid.Collections.StructuredGroupList groups = list as Xceed.Grid.Collections.StructuredGroupList;
                  if( groups == null )
                     continue;

                  for( int i = 0; i < rowCount; i++ )
                  {
                     groups[ i ].RemoveColumn( column );
                  }
               }
               break;

               default:
               {
                  int rowCount = list.Count;

                  Xceed.Grid.Collections.StructuredRowList detailGrids = list as Xceed.Grid.Collections.StructuredRowList;
                  if( detailGrids == null )
                     continue;

                  for( int i = 0; i < rowCount; i++ )
                  {
                     CellRow cellRow = detailGrids[ i ] as CellRow;
                     if( cellRow == null )
                        continue;

                     cellRow.RemoveCell( column );
                  }
               }
               break;
            }
         }
      }

      /// <summary>
      /// Returns the largest fitted width of the cell at columnIndex among the painted header,
      /// footer and data rows here and in the subgroups. Each width is the cell's fitted display
      /// width plus its left and right borders; for example, a cell that fits in 80 with borders of
      /// 1 and 1 counts as 82. A group that is not painted returns 0, and a collapsed group
      /// measures only its header and footer rows.
      /// </summary>
      internal int
      GetColumnFittedWidth( int columnIndex, AutoWidthMode mode, Graphics graphics, bool printing )
      {
         if( this.GetPaintableAssumingParentIsPaintable() == false )
            return 0;

         int maximumWidth = 0;

         for( Xceed.Grid.Collections.IStructuredList list = this.GetFirstList( /*onlyBody=*/false, /*includeCollapsedRows=*/false );
            list != null;
            list = this.GetNextList( list, /*onlyBody=*/false, /*includeCollapsedRows=*/false ) )
         {
            switch( list.ListType )
            {
               case Xceed.Grid.Collections.StructuredListType.Data:
               {
                  if( m_collapsed == true )
                     continue;

                  int rowCount = list.Count;

                  Xceed.Grid.Collections.StructuredDataRowList rows = list as Xceed.Grid.Collections.StructuredDataRowList;
                  if( rows == null )
                     continue;

                  for( int i = 0; i < rowCount; i++ )
                  {
                     DataRow row = rows[ i ];

                     if( row.GetPaintableAssumingParentIsPaintable() == true )
                     {
                        Cell bodyColumnCell = row.Cells[ columnIndex ];
                        Borders bodyColumnCellBorders = bodyColumnCell.Borders;

                        int bodyColumnCellWidth = bodyColumnCell.GetFittedDisplayWidth( mode, graphics, printing ) +
                           ( bodyColumnCellBorders.Left + bodyColumnCellBorders.Right );

                        if( bodyColumnCellWidth > maximumWidth )
                        {
                           maximumWidth = bodyColumnCellWidth;
                        }
                     }
                  }
               }
               break;

               case Xceed.Grid.Collections.StructuredListType.Group:
               {
                  if( m_collapsed == true )
                     continue;

                  int rowCount = list.Count;

                  Xceed.Grid.Collections.StructuredGroupList groups = list as Xceed.Grid.Collections.StructuredGroupList;
                  if( groups == null )
                     continue;

                  for( int i = 0; i < rowCount; i++ )
                  {
                     int subGroupBodyColumnCellWidth = groups[ i ].GetColumnFittedWidth( columnIndex, mode, graphics, printing );
                     if( subGroupBodyColumnCellWidth > maximumWidth )
                     {
                        maximumWidth = subGroupBodyColumnCellWidth;
                     }
                  }
               }
               break;

               default:
               {
                  int rowCount = list.Count;

                  Xceed.Grid.Collections.StructuredRowList rows = list as Xceed.Grid.Collections.StructuredRowList;
                  if( rows == null )
                     continue;

                  for( int i = 0; i < rowCount; i++ )
                  {
                     CellRow row = rows[ i ] as CellRow;

                     if( ( row == null ) || ( row.GetPaintableAssumingParentIsPaintable() == false ) )
                        continue;

                     Cell bodyColumnCell = row.Cells[ columnIndex ];
                     Borders bodyColumnCellBorders = bodyColumnCell.Borders;

                     int bodyColumnCellWidth = bodyColumnCell.GetFittedDisplayWidth( mode, graphics, printing ) +
                        ( bodyColumnCellBorders.Left + bodyColumnCellBorders.Right );

                     if( bodyColumnCellWidth > maximumWidth )
                     {
                        maximumWidth = bodyColumnCellWidth;
                     }
                  }
               }
               break;
            }
         }

         // Return the maximum width.
         return maximumWidth;
      }

      /// <summary>
      /// Walks upward from this group, using ParentGroup when there is one and ParentGrid
      /// otherwise, and returns true when parentGroup is reached. The walk starts at the parent, so
      /// a group is never a child of itself. Because it passes through ParentGrid, a group inside a
      /// detail grid also counts as a child of that grid's own ancestors.
      /// </summary>
      internal bool
      IsChildOf( GroupBase parentGroup )
      {
         GroupBase currentParentGroup = this.ParentGroup;

         if( currentParentGroup == null )
            currentParentGroup = this.ParentGrid;

         // walk up through the parent groups and the parent grids
         while( currentParentGroup != null )
         {
            if( currentParentGroup == parentGroup )
               return true;

            GroupBase group = currentParentGroup;

            currentParentGroup = group.ParentGroup;

            if( currentParentGroup == null )
               currentParentGroup = group.ParentGrid;
         }

         return false;
      }

      #endregion

      #region Private Methods

      /// <summary>
      /// Tells the paint manager that each row under this group that is paintable becomes
      /// newPaintable, passing the given neighbor rows. It visits header rows, data rows, the rows
      /// of each data row's detail grids, subgroups and footer rows, and skips the body of a
      /// collapsed group. Data rows receive both neighbors, while header and footer rows receive
      /// only previousPaintableRow.
      /// </summary>
      internal void
      UpdatePaintableStateOfAllRowsOnVisibleChanged( bool newPaintable, Row previousPaintableRow, Row nextPaintableRow )
      {
         GridControl gridControl = this.GridControl;
         PaintManager paintManager = gridControl.PaintManager;

         for( Xceed.Grid.Collections.IStructuredList list = this.GetFirstList( /*onlyBody=*/true, /*includeCollapsedRows=*/false );
              list != null;
              list = this.GetNextList( list, /*onlyBody=*/true, /*includeCollapsedRows=*/false ) )
         {
            switch( list.ListType )
            {
               case Xceed.Grid.Collections.StructuredListType.Data:
               {
                  if( m_collapsed == true )
                     continue;

                  int rowCount = list.Count;

                  Xceed.Grid.Collections.StructuredDataRowList rows = list as Xceed.Grid.Collections.StructuredDataRowList;
                  if( rows == null )
                     continue;

                  DetailGrid parentDetailGrid = this as DetailGrid;

                  if( parentDetailGrid == null )
                  {
                     parentDetailGrid = m_parentGrid;
                  }

                  for( int i = 0; i < rowCount; i++ )
                  {
                     DataRow dataRow = rows[ i ];

                     if( dataRow.GetPaintableAssumingParentIsPaintable() == true )
                     {
                        paintManager.ChangePaintableRowState( dataRow, parentDetailGrid, false /*currentlyPaintable*/, newPaintable, previousPaintableRow, nextPaintableRow, true );

                        Xceed.Grid.Collections.ReadOnlyDetailGridList readOnlyDetailGridList = dataRow.GetDetailGridsCore();
                        int detailGridsCount = ( readOnlyDetailGridList == null ) ? ( 0 ) : ( readOnlyDetailGridList.Count );

                        for( int j = 0; j < detailGridsCount; j++ )
                        {
                           DetailGrid detailGrid = readOnlyDetailGridList[ j ];

                           if( detailGrid.GetPaintableAssumingParentIsPaintable() == true )
                           {
                              detailGrid.UpdatePaintableStateOfAllRowsOnVisibleChanged( newPaintable, previousPaintableRow, nextPaintableRow );
                           }
                        }
                     }
                  }
               }
               break;

               case Xceed.Grid.Collections.StructuredListType.Group:
               {
                  if( m_collapsed == true )
                     continue;

                  int rowCount = list.Count;

                  Xceed.Grid.Collections.StructuredGroupList groups = list as Xceed.Grid.Collections.StructuredGroupList;
                  if( groups == null )
                     continue;

                  for( int i = 0; i < rowCount; i++ )
                  {
                     Group subGroup = groups[ i ];

                     if( subGroup.GetPaintableAssumingParentIsPaintable() == true )
                     {
                        subGroup.UpdatePaintableStateOfAllRowsOnVisibleChanged( newPaintable, previousPaintableRow, nextPaintableRow );
                     }
                  }
               }
               break;

               default:
               {
                  int rowCount = list.Count;

                  Xceed.Grid.Collections.StructuredRowList rows = list as Xceed.Grid.Collections.StructuredRowList;
                  if( rows == null )
                     continue;

                  DetailGrid parentDetailGrid = this as DetailGrid;

                  if( parentDetailGrid == null )
                  {
                     parentDetailGrid = m_parentGrid;
                  }

                  for( int i = 0; i < rowCount; i++ )
                  {
                     Row gridRow = rows[ i ];

                     if( gridRow.GetPaintableAssumingParentIsPaintable() == true )
                     {
                        paintManager.ChangePaintableRowState( gridRow, parentDetailGrid, false /*currentlyPaintable*/, newPaintable, previousPaintableRow, null, true );
                     }
                  }
               }
               break;
            }
         }
      }

      /// <summary>
      /// Creates the four lists, each owned by this group. The header and footer lists carry their
      /// list type, which GetNextList and GetPreviousList switch on.
      /// </summary>
      private void
      InitializeGroup()
      {
         m_groups = new Xceed.Grid.Collections.StructuredGroupList( this );
         m_headerRows = new Xceed.Grid.Collections.StructuredRowList( Xceed.Grid.Collections.StructuredListType.Header, this );
         m_footerRows = new Xceed.Grid.Collections.StructuredRowList( Xceed.Grid.Collections.StructuredListType.Footer, this );
         m_sortedDataRows = new Xceed.Grid.Collections.StructuredDataRowList( this );
      }

      /// <summary>
      /// Marks rows under this group paintable or unpaintable for Expand and Collapse.
      /// previousPaintableRow is passed by reference through the recursion into subgroups and
      /// detail grids, so each change is placed after the right row. collapseRoot is true only for
      /// the group being collapsed or expanded. Its header and footer rows with
      /// VisibleWhenCollapsed stay painted: each becomes the new previousPaintableRow and is
      /// reported as unchanged. In nested groups every painted row changes.
      /// </summary>
      private void
      UpdatePaintableStateOfAllRowsOnCollapse( bool newPaintable, bool collapseRoot, ref Row previousPaintableRow )
      {
         GridControl gridControl = this.GridControl;
         PaintManager paintManager = gridControl.PaintManager;

         for( Xceed.Grid.Collections.IStructuredList list = this.GetFirstList( /*onlyBody=*/true, /*includeCollapsedRows=*/false );
              list != null;
              list = this.GetNextList( list, /*onlyBody=*/true, /*includeCollapsedRows=*/false ) )
         {
            switch( list.ListType )
            {
               case Xceed.Grid.Collections.StructuredListType.Data:
               {
                  // This check and GetNextList's collapse rule both keep the body of an
                  // already-collapsed group out of the walk.
                  if( m_collapsed == true )
                     continue;

                  int rowCount = list.Count;

                  Xceed.Grid.Collections.StructuredDataRowList rows = list as Xceed.Grid.Collections.StructuredDataRowList;
                  if( rows == null )
                     continue;

                  DetailGrid parentDetailGrid = this as DetailGrid;

                  if( parentDetailGrid == null )
                  {
                     parentDetailGrid = m_parentGrid;
                  }

                  for( int i = 0; i < rowCount; i++ )
                  {
                     DataRow dataRow = rows[ i ];

                     if( dataRow.GetPaintableAssumingParentIsPaintable() == true )
                     {
                        paintManager.ChangePaintableRowState( dataRow, parentDetailGrid, false /*currentlyPaintable*/, newPaintable, previousPaintableRow, null, true );

                        Xceed.Grid.Collections.ReadOnlyDetailGridList readOnlyDetailGridList = dataRow.GetDetailGridsCore();
                        int detailGridsCount = ( readOnlyDetailGridList == null ) ? ( 0 ) : ( readOnlyDetailGridList.Count );

                        for( int j = 0; j < detailGridsCount; j++ )
                        {
                           DetailGrid detailGrid = readOnlyDetailGridList[ j ];

                           if( detailGrid.GetPaintableAssumingParentIsPaintable() == true )
                           {
                              detailGrid.UpdatePaintableStateOfAllRowsOnCollapse( newPaintable, false, ref previousPaintableRow );
                           }
                        }
                     }
                  }
               }
               break;

               case Xceed.Grid.Collections.StructuredListType.Group:
               {
                  if( m_collapsed == true )
                     continue;

                  int rowCount = list.Count;

                  Xceed.Grid.Collections.StructuredGroupList groups = list as Xceed.Grid.Collections.StructuredGroupList;
                  if( groups == null )
                     continue;

                  for( int i = 0; i < rowCount; i++ )
                  {
                     Group subGroup = groups[ i ];

                     if( subGroup.GetPaintableAssumingParentIsPaintable() == true )
                     {
                        subGroup.UpdatePaintableStateOfAllRowsOnCollapse( newPaintable, false, ref previousPaintableRow );
                     }
                  }
               }
               break;

               default:
               {
                  int rowCount = list.Count;

                  Xceed.Grid.Collections.StructuredRowList rows = list as Xceed.Grid.Collections.StructuredRowList;
                  if( rows == null )
                     continue;

                  DetailGrid parentDetailGrid = this as DetailGrid;

                  if( parentDetailGrid == null )
                  {
                     parentDetailGrid = m_parentGrid;
                  }

                  for( int i = 0; i < rowCount; i++ )
                  {
                     Row gridRow = rows[ i ];

                     if( gridRow.GetPaintableAssumingParentIsPaintable() == true )
                     {
                        if( ( collapseRoot == false )
                           || ( gridRow.VisibleWhenCollapsed == false ) )
                        {
                           paintManager.ChangePaintableRowState( gridRow, parentDetailGrid, false /*currentlyPaintable*/, newPaintable, previousPaintableRow, null, true );
                        }
                        else
                        {
                           previousPaintableRow = gridRow;
                           paintManager.AdviseUnchangedPaintableRowState( gridRow );
                        }
                     }
                  }
               }
               break;
            }
         }
      }

      #endregion Private Methods

      #region Stat functions

      /// <summary>
      /// Returns a statistic over the column named fieldName for this group, using this detail grid
      /// or, for a plain group, its parent grid. When that grid has no such column, the field name
      /// is returned between # signs; for example, a missing field Price gives "#Price#". Otherwise
      /// the cache entry is brought up to date and its Result is returned.
      /// </summary>
      internal Object
      GetStatFunctionResult( StatFunction statFunction, Type dataType, String fieldName, int runningStatGroupLevel )
      {
         DetailGrid detailGrid = this as DetailGrid;
         if(detailGrid==null)
            detailGrid = m_parentGrid;

         // If column does not exist, return the field name within # #.
         if( detailGrid.Columns.IndexOf( fieldName ) < 0 )
         {
            return "#" + fieldName + "#";
         }

         StatCache statCache = this.UpdateStatFunctionResult( statFunction, dataType, fieldName, runningStatGroupLevel );
            
         if( statCache == null )
            return null;

         return statCache.Result;
      }

      /// <summary>
      /// Like GetStatFunctionResult, but it returns PreciseResult and does not check for a missing
      /// column. UpdateStatFunctionResult uses it to get prerequisite values.
      /// </summary>
      internal Object
      GetStatFunctionPreciseResult( StatFunction statFunction, Type dataType, String fieldName, int runningStatGroupLevel )
      {
         StatCache statCache = this.UpdateStatFunctionResult( statFunction, dataType, fieldName, runningStatGroupLevel );

         if( statCache == null )
            return null;

         return statCache.PreciseResult;
      }

      /// <summary>
      /// Marks only running entries stale: those whose running level is set and no deeper than this
      /// group's level. Plain statistics keep their results. For example, in a level-2 group an
      /// entry running at level 1 is marked stale, while one with level -1 is kept.
      /// </summary>
      internal void
      ResetRunningStatFunctions()
      {
         StatCacheList statCacheList = this.GetStatCacheList;
         if( statCacheList == null )
            return;

         foreach( StatCache statCache in statCacheList )
         {
            if( this.Level > -1 && statCache.RunningStatGroupLevel > -1 && statCache.RunningStatGroupLevel <= this.Level )
            {
               statCache.UpToDate = false;
            }
         }
      }

      /// <summary>
      /// Marks every cached statistic of this group stale. For running entries it also marks the
      /// same statistic stale in the groups that follow this one at the same level: first among
      /// this group's siblings, then among the later siblings of each ancestor while climbing. The
      /// grid is invalidated once for each cache entry.
      /// </summary>
      internal void
      ResetStatFunctionsFromThisGroupOn()
      {
         StatCacheList statCacheList = this.GetStatCacheList;
         if( statCacheList == null )
            return;

         foreach( StatCache statCache in statCacheList )
         {
            statCache.UpToDate = false;

            if( this.Level > -1
               && statCache.RunningStatGroupLevel > -1
               && statCache.RunningStatGroupLevel <= this.Level )
            {
               GroupBase currentGroup = this;
               GroupBase parent = this.ParentGroup;
               // For example, with this group at level 2 and an entry running at level 0, the
               // first call resets the later level-2 siblings under the level-1 parent. The loop
               // then climbs one level and resets the level-2 groups inside the level-1 groups
               // that follow that parent. It continues while the current group's level is at least
               // the running level and the parent has a parent of its own.
               this.ResetStatFunctionsOfFollowingSameLevelGroups( parent, this, statCache, this.Level );

               while( ( currentGroup.Level >= statCache.RunningStatGroupLevel )
                  && ( parent.ParentGroup != null ) )
               {
                  currentGroup = parent;
                  parent = currentGroup.ParentGroup;
                  currentGroup.ResetStatFunctionsOfFollowingSameLevelGroups( parent, currentGroup, statCache, this.Level );
               }
            }
            
            // A detail grid invalidates itself; a plain group invalidates its parent grid.
            if( this is DetailGrid )
               ( (DetailGrid)this ).Invalidate();
            else
                m_parentGrid.Invalidate();
         }
      }

      /// <summary>
      /// Returns the cache entry for the key and recomputes it first when it is stale. The steps
      /// run in a fixed order: create the function if needed, reset it, feed prerequisite results,
      /// seed the running state from preceding groups, accumulate this group's cells, then mark the
      /// entry up to date. Reset comes first so that values from an earlier computation do not
      /// remain, and seeding comes before accumulation so this group's values add to the
      /// carried-over total.
      /// </summary>
      private StatCache
      UpdateStatFunctionResult( StatFunction statFunction, Type dataType, String fieldName, int runningStatGroupLevel )
      {
         StatCache statCache = this.GetStatCacheCreateIfNeeded( statFunction, dataType, fieldName, runningStatGroupLevel );

         if( statCache.UpToDate == false )
         {
            // Retrieve the statistic function instance.
            if( statCache.FunctionInstance == null )
            {
               DetailGrid detailGrid = this as DetailGrid;
               if( detailGrid == null )
                  detailGrid = m_parentGrid;

               // The column is looked up by name in this detail grid, or in the parent grid for a
               // plain group, and the function is built from that column's type and comparer.
               Column column = detailGrid.Columns[ fieldName ];
               statCache.CreateFunction( column );
            }

            statCache.FunctionInstance.Reset();

            // Set any prerequisite values.
            StatFunction[] prerequisites = statCache.FunctionInstance.PrerequisiteStatFunctions;
            // Prerequisites are other statistics over the same field and running level. Each is
            // fetched as a precise result from this group's own cache and may itself be computed
            // now.
            if( ( prerequisites != null ) && ( prerequisites.Length > 0 ) )
            {
               Object[] prerequisiteValues = new Object[ prerequisites.Length ];

               for( int i = 0; i < prerequisites.Length; i++ )
               {
                  StatFunction prerequisiteStatFunction = prerequisites[ i ];
                  prerequisiteValues[ i ] = this.GetStatFunctionPreciseResult( prerequisiteStatFunction, dataType, fieldName, runningStatGroupLevel );
               }

               statCache.FunctionInstance.InitPrerequisiteValues( prerequisiteValues );
            }

            // Running handling applies only when the entry's running level is set and no deeper
            // than this group. Otherwise the result covers this group's rows alone.
            if( ( runningStatGroupLevel > -1 ) && ( runningStatGroupLevel <= this.Level ) )
            {
               // A running function copies its running state from the updated entry of the
               // previous same-level group. A non-running function instead re-accumulates the cell
               // values of all preceding groups in the running scope. The first group in the scope
               // has no predecessor, so it starts from the reset state.
               if( statCache.FunctionInstance is RunningStatFunctionBase )
               {
                  // The function instance is supposed to take the running value
                  //   from the previous identical running groups.
                  StatCache previousGroupStatCache = this.GetUpdatedStatOfPreviousSameLevelGroup( statFunction, statCache.DataType, statCache.FieldName, statCache.RunningStatGroupLevel );

                  if( previousGroupStatCache != null )
                  {
                     // Initialize the running function with the one from its previous identical sibling.
                     ( (RunningStatFunctionBase)( statCache.FunctionInstance ) ).InitRunningStat( previousGroupStatCache.FunctionInstance );
                  }
               }
               else
               {
                  // Initialize the non running type function by 
                  //   accumulating the values of its previous identical sibling's cell values.
                  this.AccumulatePreviousGroupCellValues( statCache );
               }
            }

            this.AccumulateCellValues( statCache.FunctionInstance, fieldName );
            statCache.UpToDate = true;
         }

         return statCache;
      }

      /// <summary>
      /// Feeds the column's cell values of the data rows under this group to the function. The
      /// depth is found by following first subgroups, so all branches are taken to be equally deep.
      /// Only rows of the deepest groups are read, or this group's own rows when it has no
      /// subgroups. The walk uses one GroupIterationInfo per level as an explicit stack.
      /// </summary>
      private void
      AccumulateCellValues( StatFunctionBase functionInstance, String fieldName )
      {
         DetailGrid detailGrid = this as DetailGrid;

         if( detailGrid == null )
         {
            detailGrid = m_parentGrid;
         }

         int count = 0;
         // Retrieve the number of levels we have to go down to
         //   get the lowest level group.
         int columnIndex = detailGrid.Columns[ fieldName ].Index;
         GroupBase subGroup = this;
         while( subGroup.Groups.Count > 0 )
         {
            count++;
            subGroup = subGroup.Groups[ 0 ];
         }

         if( count <= 0 )
         {
            foreach( DataRow dataRow in m_sortedDataRows )
            {
               functionInstance.Accumulate( dataRow.Cells[ columnIndex ].Value );
            }

            return;
         }

         // For example, with two child groups that each hold three leaf groups, count is 2:
         // helpers[0] is this group and helpers[1] its first child. The three leaves of the first
         // child are read, and the walk returns to level 0 and moves helpers[0] to index 1. It
         // then sets helpers[1] to the second child, reads its three leaves, and ends when both
         // indexes have passed their counts.
         GroupIterationInfo[] helpers = new GroupIterationInfo[ count ];

         // Create the helpers.
         GroupIterationInfo helper = null;
         int i = 0;
         subGroup = this;

         for( ; i < count; i++ )
         {
            helpers[ i ] = new GroupIterationInfo( subGroup );
            subGroup = subGroup.Groups[ 0 ];
         }

         // Retrieve the values inside the lowest level groups.
         i = count - 1;
         while( i >= 0 )
         {
            helper = helpers[ i ];

            // At the deepest frame all of its subgroups are read in one pass; higher frames only
            // choose which child to go into next.
            if( i == count - 1 )
            {
               // Loop while all possible groups are iterated.
               while( helper.SubGroupIndex < helper.SubGroupCount )
               {
                  // Loop through all rows of the group.
                  foreach( DataRow dataRow in helper.GetCurrentSubGroup().m_sortedDataRows )
                  {
                     functionInstance.Accumulate( dataRow.Cells[ columnIndex ].Value );
                  }

                  helper.SubGroupIndex++;
               }

               // One loop up and increment the index.
               i--;

               if( i >= 0 )
               {
                  // Advancing the parent frame's index after returning is what moves the walk on
                  // to the next sibling.
                  helpers[ i ].SubGroupIndex++;
               }
            }
            else
            {
               if( helpers[ i ].SubGroupIndex < helpers[ i ].SubGroupCount )
               {
                  // Initialize the next helper and go one level down.
                  helpers[ i + 1 ].SetGroup( helpers[ i ].Group.Groups[ helpers[ i ].SubGroupIndex ] );
                  i++;
               }
               else
               {
                  // One loop up and increment the index.
                  i--;

                  if( i >= 0 )
                  {
                     helpers[ i ].SubGroupIndex++;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Used for non-running functions in a running context. It accumulates the column values of
      /// every deepest-level group that comes before this group within the running scope, and stops
      /// as soon as this group is reached. The scope is the nearest ancestor whose Level is below
      /// the running level. count, the grid's number of group levels minus the running level, is
      /// the number of frames from that ancestor down to the deepest groups.
      /// </summary>
      private void
      AccumulatePreviousGroupCellValues( StatCache statCache )
      {
         DetailGrid detailGrid = this as DetailGrid;

         if( detailGrid == null )
         {
            detailGrid = m_parentGrid;
         }

         int count = ( detailGrid.GroupLevels.Count - statCache.RunningStatGroupLevel );
         GroupBase parentGroup = this;
         // Create the helpers for the remaining groups
         GroupIterationInfo[] helpers = new GroupIterationInfo[ count ];
         int i = 0;
         int columnIndex = detailGrid.Columns[ statCache.FieldName ].Index;

         // Find the first group on level statCache.RunningStatGroupLevel
         while( parentGroup.Level >= statCache.RunningStatGroupLevel )
         {
            parentGroup = parentGroup.ParentGroup;
         }

         // While descending through first children, reaching this group means nothing precedes it,
         // so nothing is accumulated.
         for( ; i < count; i++ )
         {
            // End of the iteration: found this group instance.
            if( parentGroup == this )
               return;

            helpers[ i ] = new GroupIterationInfo( parentGroup );
            parentGroup = parentGroup.Groups[ 0 ];
         }

         // Retrieve the values inside the lowest level groups.
         i = count - 1;
         while( i >= 0 )
         {
            if( i == count - 1 )
            {
               // Loop through all possible groups.
               foreach( GroupBase subGroup in helpers[ i ].Group.Groups )
               {
                  // Each deepest group is compared with this group before its rows are read, so
                  // the walk stops without including this group's own rows; AccumulateCellValues
                  // adds those afterwards.
                  if( subGroup == this )
                     return;

                  // Loop through all rows of the group.
                  foreach( DataRow dataRow in subGroup.m_sortedDataRows )
                  {
                     statCache.FunctionInstance.Accumulate( dataRow.Cells[ columnIndex ].Value );
                  }
               }
               // Go one level up and increment the index.
               i--;

               if( i >= 0 )
               {
                  helpers[ i ].SubGroupIndex++;
               }
            }
            else
            {
               // Either go down the ladder or one level up and 
               //  increment the Index.
               if( helpers[ i ].SubGroupIndex < helpers[ i ].SubGroupCount )
               {
                  helpers[ i + 1 ].SetGroup( helpers[ i ].Group.Groups[ helpers[ i ].SubGroupIndex ] );
                  i++;
                  // Stops when the descent lands on this group, which covers a group above the
                  // deepest level.
                  if( helpers[ i ].Group == this )
                     return;
               }
               else
               {
                  // Go one level up and increment the index.
                  i--;

                  if( i >= 0 )
                  {
                     helpers[ i ].SubGroupIndex++;
                  }
               }
            }
         }
      }

      #region StatCacheList Property

      /// <summary>
      /// Reads the list from the element's property store; it is null until the first statistic is
      /// requested.
      /// </summary>
      private StatCacheList
      GetStatCacheList
      {
         get
         {
            return this.GetPropertyValue( GroupBase.StatCacheListPropertyKey ) as StatCacheList;
         }
      }

      /// <summary>
      /// Finds the entry for the key or appends a new one, creating and storing the list on first
      /// use. A new running entry, with its running level set and no deeper than this group, also
      /// registers this group with the grid through AddGroupToNotifyOfSortChange. The argument is
      /// this group cast to Group, which is null for a detail grid.
      /// </summary>
      private StatCache
      GetStatCacheCreateIfNeeded( StatFunction statFunction, Type dataType, String fieldName, int runningStatGroupLevel )
      {
         StatCacheList statCacheList = this.GetStatCacheList;
         if( statCacheList == null )
         {
            statCacheList = new StatCacheList();
            this.SetPropertyValue( GroupBase.StatCacheListPropertyKey, statCacheList );
         }

         int index = statCacheList.IndexOf( statFunction, dataType, fieldName, runningStatGroupLevel );

         if( index == -1 )
         {
            index = statCacheList.Add( new StatCache( statFunction, dataType, fieldName, runningStatGroupLevel ) );

            if( ( runningStatGroupLevel > -1 )
               && ( runningStatGroupLevel <= this.Level ) )
            {
               // the function instance is a running type of function.
               DetailGrid detailGrid = this as DetailGrid;
               if( detailGrid == null )
                  detailGrid = m_parentGrid;

               detailGrid.AddGroupToNotifyOfSortChange( this as Group );
            }
         }

         return statCacheList[ index ];
      }

      private static readonly object StatCacheListPropertyKey = new object();

      #endregion StatCacheList Property

      /// <summary>
      /// Returns the up-to-date entry of the group just before this one at the same level within
      /// the running scope, or null for the first group. When that entry is stale, it walks back to
      /// the earliest group in the unbroken run of stale entries and recomputes them in forward
      /// order, ending with the immediate predecessor.
      /// </summary>
      private StatCache
      GetUpdatedStatOfPreviousSameLevelGroup( StatFunction statFunction, Type dataType, String fieldName, int runningStatGroupLevel )
      {
         // Before doing this computation, we will make sure that the
         //   previous running group is up to date.
         GroupBase previousGroup = this.GetPreviousSameLevelGroup( runningStatGroupLevel );
         StatCache prevStatCache = null;

         if( previousGroup != null )
         {
            prevStatCache = previousGroup.GetStatCacheCreateIfNeeded( statFunction, dataType, fieldName, runningStatGroupLevel );

            if( prevStatCache.UpToDate == false )
            {
               GroupBase firstNotUpToDateGroup = previousGroup;
               GroupBase lastGroup = previousGroup;

               // For example, with groups A, B, C and D before this group, where only A is
               // current: the loop moves from D to C to B, recording each one, and stops at A.
               // firstNotUpToDateGroup ends as B, so B and C are updated, then D last.
               while( ( prevStatCache.UpToDate == false ) && ( previousGroup != null ) )
               {
                  firstNotUpToDateGroup = previousGroup;
                  previousGroup = previousGroup.GetPreviousSameLevelGroup( runningStatGroupLevel );
                  if( previousGroup != null )
                  {
                     prevStatCache = previousGroup.GetStatCacheCreateIfNeeded( statFunction, dataType, fieldName, runningStatGroupLevel );
                  }
               }

               previousGroup = firstNotUpToDateGroup;

               // Updating the oldest group first means each update finds its predecessor already
               // current. The nested call into this method from UpdateStatFunctionResult then
               // stops after one step instead of recursing through the whole stale run.
               while( previousGroup != lastGroup )
               {
                  previousGroup.UpdateStatFunctionResult( statFunction, dataType, fieldName, runningStatGroupLevel );
                  previousGroup = previousGroup.GetNextSameLevelGroup( runningStatGroupLevel );
               }

               prevStatCache = lastGroup.UpdateStatFunctionResult( statFunction, dataType, fieldName, runningStatGroupLevel );
            }
         }

         return prevStatCache;
      }

      /// <summary>
      /// Finds the group at this group's level that comes just before it. It crosses parent
      /// boundaries only for groups deeper than the running level. It climbs while the current
      /// group is first in its list, takes the previous sibling, then descends through last
      /// children back to this level. For example, with running level 0, a level-2 group that is
      /// first under the second level-1 group climbs to that group, steps to the first level-1
      /// group and returns its last child. If the climb stops at a group that is first in its list,
      /// the result is null.
      /// </summary>
      private GroupBase
      GetPreviousSameLevelGroup( int runningStatGroupLevel )
      {
         GroupBase currentGroup = this;

         // First find the first parent group to have some siblings.
         while( ( currentGroup.Level - 1 >= runningStatGroupLevel ) &&
            ( currentGroup.ContainingList.IndexOf( currentGroup ) == 0 ) )
         {
            currentGroup = currentGroup.ParentGroup;
         }

         // Now take the closest previous identical group.
         int index = currentGroup.ContainingList.IndexOf( currentGroup );
         if( index != 0 )
         {
            currentGroup = currentGroup.ContainingList[ index - 1 ] as Group;

            // go down to the last subgroup
            while( currentGroup.Level != this.Level )
            {
               currentGroup = currentGroup.Groups[ currentGroup.Groups.Count - 1 ];
            }

            return currentGroup;
         }

         return null;
      }

      /// <summary>
      /// Mirror of GetPreviousSameLevelGroup. It climbs while the group is last in its list, takes
      /// the next sibling and descends through first children. It returns null when nothing follows
      /// within the scope.
      /// </summary>
      private GroupBase
      GetNextSameLevelGroup( int runningStatGroupLevel )
      {
         GroupBase currentGroup = this;
         while( ( currentGroup.Level - 1 >= runningStatGroupLevel ) &&
            ( currentGroup.ContainingList.IndexOf( currentGroup ) == ( currentGroup.ContainingList.Count - 1 ) ) )
         {
            currentGroup = currentGroup.ParentGroup;
         }

         int index = currentGroup.ContainingList.IndexOf( currentGroup );
         if( index < ( currentGroup.ContainingList.Count - 1 ) )
         {
            currentGroup = currentGroup.ContainingList[ index + 1 ] as Group;

            // go down to the first subgroup
            while( currentGroup.Level != this.Level )
            {
               currentGroup = currentGroup.Groups[ 0 ];
            }

            return currentGroup;
         }

         return null;
      }

      /// <summary>
      /// Marks the matching entry stale in each subgroup of parentGroup that follows startingGroup
      /// (all of them when startingGroup is null) and sits at downToLevel. Shallower subgroups are
      /// searched recursively from their first child. Groups without a stat list or without a
      /// matching entry are skipped, since they hold nothing to invalidate.
      /// </summary>
      private void
      ResetStatFunctionsOfFollowingSameLevelGroups( GroupBase parentGroup, GroupBase startingGroup, StatCache statCache, int downToLevel )
      {
         GroupBase group = null;
         int count = parentGroup.Groups.Count;
         for( int i = ( ( startingGroup == null ) ? ( 0 ) : ( startingGroup.ContainingList.IndexOf( startingGroup ) + 1 ) );
            i < count; ++i )
         {
            group = parentGroup.Groups[ i ];
            if( group.Level == downToLevel )
            {
               // This is a group we need to reset the stat
               StatCacheList localStatCacheList = group.GetStatCacheList;
               if( localStatCacheList != null )
               {
                  int index = localStatCacheList.IndexOf( statCache.StatFunction, statCache.DataType, statCache.FieldName, statCache.RunningStatGroupLevel );
                  if( index > -1 )
                  {
                     localStatCacheList[ index ].UpToDate = false;
                  }
               }
            }
            else if( group.Level < downToLevel )
            {
               // Go down inside the group
               group.ResetStatFunctionsOfFollowingSameLevelGroups( group, null, statCache, downToLevel );
            }
         }
      }

      #endregion Stat functions

      #region Data Service related methods

      /// <summary>
      /// Fills this cloned group from source when newDataRows is given and does nothing when it is
      /// null. Data rows are taken from newDataRows, and each row's detail grids are cloned and
      /// filled. Each subgroup is created from its source, given the new columns, added, detached
      /// from its source, and filled by recursion.
      /// </summary>
      internal void
      CopyDataFrom( GroupBase source, Xceed.Grid.Collections.DataRowList newDataRows, Hashtable synchronizationRoots, Column[] newColumns, Hashtable clonedTemplateList )
      {
         if( newDataRows != null )
         {
            Xceed.Grid.Collections.StructuredDataRowList sourceDataRows = source.m_sortedDataRows;
            int sourceDataRowsCount = sourceDataRows.Count;

            for( int i = 0; i < sourceDataRowsCount; i++ )
            {
               DataRow sourceDataRow = sourceDataRows[ i ];

               // The clone is looked up by the source row's Index, so newDataRows must be laid out
               // in the same order as the source grid's data rows.
               DataRow clonedDataRow = newDataRows[ sourceDataRow.Index ];
               m_sortedDataRows.InternalAdd( clonedDataRow );

               // Clone the DetailGrids of the DataRow (no data passed).
               Xceed.Grid.Collections.StructuredDetailGridList detailGridsInDataRow = sourceDataRow.GetDetailGridsCore() as Xceed.Grid.Collections.StructuredDetailGridList;

               if( detailGridsInDataRow != null )
               {
                  int detailGridsInDataRowCount = detailGridsInDataRow.Count;

                  for( int j = 0; j < detailGridsInDataRowCount; j++ )
                  {
                     DetailGrid detailGrid = detailGridsInDataRow[ j ];
                     // Detail grids are cloned without data, attached to the cloned row, and then
                     // filled by CopyDataFrom, which recurses to deeper levels.
                     DetailGrid clonedDetailGrid = detailGrid.CloneDetailGridWithoutData( synchronizationRoots, false, false, clonedTemplateList );

                     clonedDataRow.DetailGrids.InternalAdd( clonedDetailGrid );

                     // Copy the next level through recursion (copying the data)
                     clonedDetailGrid.CopyDataFrom( detailGrid, synchronizationRoots, false, false, false, clonedTemplateList );
                  }
               }
            }

            // Clone the groups and call the CopyDataFrom recursively
            Xceed.Grid.Collections.StructuredGroupList sortedGroups = source.m_groups;
            int sortedGroupsCount = sortedGroups.Count;
            for( int i = 0; i < sortedGroupsCount; i++ )
            {
               Group sourceGroup = sortedGroups[ i ];

               // Clone its template.
               Group newGroup = sourceGroup.CreateInstance();

               // Once the columns have been cloned, assign them to the already cloned templates.
               newGroup.AssignNewColumnOnCells( newColumns );

               // The new columns are assigned to the new group's header and footer cells before it
               // joins m_groups. DetachFromTemplate runs after it joins, and the data copy runs
               // last.
               m_groups.InternalAdd( newGroup );
               newGroup.DetachFromTemplate( sourceGroup, false, clonedTemplateList, false );

               newGroup.CopyDataFrom( sourceGroup, newDataRows, synchronizationRoots, newColumns, clonedTemplateList );
            }
         }
      }
      #endregion Data Service related methods

      #region Private Fields

      /// <summary>
      /// The header and footer lists hold the fixed rows around the body. m_groups and
      /// m_sortedDataRows make up the body; GetNextList visits m_groups when it is not empty and
      /// m_sortedDataRows otherwise.
      /// </summary>
      private GroupMargin m_sideMargin;
      private Xceed.Grid.Collections.StructuredRowList m_headerRows;
      private Xceed.Grid.Collections.StructuredRowList m_footerRows;
      /// <summary>
      /// The grid this group belongs to. A plain group uses it for columns, invalidation and the
      /// paint manager, where a detail grid uses itself.
      /// </summary>
      private DetailGrid m_parentGrid;
      private Xceed.Grid.Collections.StructuredGroupList m_groups;
      private Xceed.Grid.Collections.StructuredDataRowList m_sortedDataRows;
      private Xceed.Grid.Collections.IStructuredList m_containingList;
      private bool m_built;
      /// <summary>
      /// Both start at -1, meaning no value has been assigned yet.
      /// </summary>
      private int m_level = -1;
      private int m_index = -1;

      #endregion Private Fields
   }
}
