/*
 * Provides the abstract grouping node of a grid: each instance owns a header row list, a footer
 * row list, a side margin, and either a list of sorted data rows or a list of sub-groups between
 * them. GetFirstList, GetNextList, GetPreviousList and GetLastList define the walk order header,
 * then data or sub-groups, then footer, and nearly every other method here follows that walk.
 * Collapse, expand and visibility changes use the walk to push each row's new paintable state to
 * the paint manager, inside a BeginChangePaintableRowState/EndChangePaintableRowState pair.
 * Optional properties live in a keyed property bag and fall back to overridable defaults.
 * Statistics are memoized per group in a lazily created StatCacheList; data changes mark caches
 * stale and bubble up to built parent groups, and running statistics are seeded from the previous
 * group at the same level.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using Xceed.Grid.Stats;

namespace Xceed.Grid
{
	/// <summary>
	/// Concrete groups and grids derive from this class. Its traversal, painting and statistics
	/// code assumes the four structured lists created by InitializeGroup are present.
	/// </summary>
	[Description("A group in a grid.")]
	[Designer("Xceed.Grid.Design.GroupDesigner,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6")]
	[DefaultProperty("GroupBy")]
	[DefaultEvent("DataRowsChanged")]
	[ToolboxItem(false)]
	public abstract class GroupBase : GridElement
	{
		#region Private member
		/// <summary>
		/// Stays -1 until SetLevel assigns a level. The statistics code treats a level of -1 as
		/// having no place in the grouping hierarchy and then skips all running-stat handling.
		/// </summary>
		private int m_level = -1;
		/// <summary>
		/// Stays -1 until the internal Index setter assigns it; nothing in this class reads it.
		/// </summary>
		private int m_index = -1;

		// properties
		private static readonly object CollapsedChangedEventKey = new object();
		/// <summary>
		/// Holds only this group's own collapsed flag. The Collapsed getter also reports true when
		/// an ancestor is collapsed, while the traversal methods look only at this field.
		/// </summary>
		private bool m_collapsed;
		
		/// <summary>
		/// Keys into the inherited property bag. A value exists only after an explicit set; until
		/// then GetPropertyValue returns PropertyNotSetObject and the getter uses the Default…
		/// property.
		/// </summary>
		private static readonly object TitlePropertyKey = new object();
		private static readonly object TitleChangedEventKey = new object();

		/// <summary>
		/// Same keyed-storage pattern as Title: one key for the stored value and one for the change
		/// event.
		/// </summary>
		private static readonly object CellEditorDisplayConditionsPropertyKey = new object();
		private static readonly object CellEditorDisplayConditionsChangedEventKey = new object();

		/// <summary>
		/// The three accessibility strings share one pattern: a null assignment resets the value,
		/// and changes raise no event.
		/// </summary>
		private static readonly object AccessibleDefaultActionDescriptionPropertyKey = new object();
		private static readonly object AccessibleDescriptionPropertyKey = new object();
		private static readonly object AccessibleNamePropertyKey = new object();

		/// <summary>
		/// Bound to this group through SetParentGroup or CreateInstance(this). It stays null after
		/// the minimal-cloning constructor, and also after a template copy when the template had no
		/// margin.
		/// </summary>
		private GroupMargin m_sideMargin;
		/// <summary>
		/// Created by InitializeGroup. The header list is always the first list in the forward walk
		/// and the footer list always the last.
		/// </summary>
		private Xceed.Grid.Collections.StructuredRowList m_headerRows;
		private Xceed.Grid.Collections.StructuredRowList m_footerRows;

		/// <summary>
		/// Assigned only through SetParentGrid and cleared by
		/// ResetContainingListWithoutRaisingEvent. When this object is not itself a DetailGrid, it
		/// is the grid whose columns and paint manager the group uses.
		/// </summary>
		private DetailGrid m_parentGrid;
		/// <summary>
		/// When this list is non-empty, GetNextList and GetPreviousList return it in place of
		/// m_sortedDataRows, so the walk visits sub-groups and not this group's own data rows.
		/// </summary>
		private Xceed.Grid.Collections.StructuredGroupList m_groups;
		private Xceed.Grid.Collections.StructuredDataRowList m_sortedDataRows;

		/// <summary>
		/// The list that currently holds this group. The ContainingList setter allows only one
		/// owner at a time.
		/// </summary>
		private Xceed.Grid.Collections.IStructuredList m_containingList;

		/// <summary>
		/// Copied from the template in DetachFromTemplate. InvokeOnDataRowsChanged forwards a
		/// change to a parent group only when that parent's flag is set.
		/// </summary>
		private bool m_built;

		// events
		private static readonly object QueryAccessibilityHelpEventKey = new object();

		/// <summary>
		/// Skips InitializeGroup and the side margin, so the four lists stay null until
		/// CopyGroupBaseFrom or other code fills them.
		/// </summary>
		internal GroupBase( bool minimumContentForMasterGridClonning ) : base( minimumContentForMasterGridClonning )
		{
		}

		/// <summary>
		/// Supplies a new default GroupMargin, which the next constructor binds to this group.
		/// </summary>
		protected GroupBase() : this( new GroupMargin() )
		{
		}

		protected GroupBase( GroupMargin sideMargin )
		{
			// Rejects null before any list is created, so a failed construction leaves nothing
			// half-built.
			if ( sideMargin == null )
				throw new ArgumentNullException( "sideMargin" );

			// The lists are created before the margin is attached and stored.
			this.InitializeGroup();

			sideMargin.SetParentGroup( this );

			m_sideMargin = sideMargin;
		}

		/// <summary>
		/// The base constructor copies the GridElement state; CopyGroupBaseFrom then builds this
		/// group's own lists and clones its rows.
		/// </summary>
		protected GroupBase( GroupBase template )
			: base( ( GridElement )template )
		{
			this.CopyGroupBaseFrom( template );
		}

		#region CopyFrom method

		/// <summary>
		/// Replaces all four lists with new empty ones, then copies the own collapsed flag and
		/// clones the margin and every header and footer row in order. Index i in each copy
		/// therefore pairs with index i in the template, which DetachFromTemplate relies on. Data
		/// rows and sub-groups are not copied here; CopyDataFrom fills them later.
		/// </summary>
		internal void CopyGroupBaseFrom( GroupBase template )
		{
			this.InitializeGroup();

			// The raw field is copied, not the Collapsed getter, so an ancestor's collapsed state
			// is not frozen into the copy.
			m_collapsed	= template.m_collapsed;
			
			if( template.m_sideMargin != null )
				m_sideMargin = template.m_sideMargin.CreateInstance( this );

			// CreateInstance on each row yields a new row for this group; the template's rows are
			// left in place.
			Xceed.Grid.Collections.RowList originRows = template.m_headerRows;
			int count = originRows.Count;

			for( int i = 0; i < count; i++ )
			{
				m_headerRows.InternalAdd( originRows[ i ].CreateInstance() );
			}

			originRows = template.m_footerRows;
			count = originRows.Count;

			for( int i = 0; i < count; i++ )
			{
				m_footerRows.InternalAdd( originRows[ i ].CreateInstance() );
			}
		}

		/// <summary>
		/// Pairs each header and footer row with the template row at the same index and detaches
		/// it, then does the same for the margin and copies the built flag. This assumes both lists
		/// have the template's counts, as CopyGroupBaseFrom produces.
		/// </summary>
		[System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal override void DetachFromTemplate( GridElementBase origin, bool copyEvents, Hashtable clonedTemplateList, bool cloningTemplate )
		{
			base.DetachFromTemplate( origin, copyEvents, clonedTemplateList, cloningTemplate );

			GroupBase originGroup = ( GroupBase )origin;

			// The margin is detached only when the template had one; otherwise m_sideMargin was
			// never created from it.
			if( originGroup.m_sideMargin != null )
				m_sideMargin.DetachFromTemplate( originGroup.m_sideMargin, copyEvents, clonedTemplateList, cloningTemplate );

			Xceed.Grid.Collections.RowList originRows = originGroup.m_headerRows;
			int count = originRows.Count;

			for( int i = 0; i < count; i++ )
			{
				m_headerRows[ i ].DetachFromTemplate( originRows[ i ], copyEvents, clonedTemplateList, cloningTemplate );
			}

			originRows = originGroup.m_footerRows;
			count = originRows.Count;

			for( int i = 0; i < count; i++ )
			{
				m_footerRows[ i ].DetachFromTemplate( originRows[ i ], copyEvents, clonedTemplateList, cloningTemplate );
			}

			// The copied built flag decides whether data-row change notifications from child
			// groups propagate into this copy.
			m_built = originGroup.m_built;
		}

		#endregion

		/// <summary>
		/// Drops the links to the parent grid and the containing list, then walks every list,
		/// collapsed content included. Header and footer rows are reset and reparented, data rows
		/// are cleared, and sub-groups are reset recursively. No change events are raised along the
		/// way.
		/// </summary>
		[System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal virtual void ResetContainingListWithoutRaisingEvent( bool unbindSubGrid )
		{
			// Both links are cleared before the walk, so the rows' ChangeParentGridIfNeeded calls
			// run while the group is already detached.
			m_parentGrid = null;
			m_containingList = null;

			// Passing true for includeCollapsedRows keeps GetNextList from jumping from header to
			// footer on a collapsed group, so hidden data rows and sub-groups are reset too.
			for( Xceed.Grid.Collections.IStructuredList structList = this.GetFirstList( true, true ); structList != null; structList = this.GetNextList( structList, true, true ) )
			{
				switch( structList.ListType )
				{
					case Xceed.Grid.Collections.StructuredListType.Header:
					case Xceed.Grid.Collections.StructuredListType.Footer:
						Xceed.Grid.Collections.StructuredRowList rowList = structList as Xceed.Grid.Collections.StructuredRowList;
						if( rowList != null )
						{
							int count = rowList.Count;

							for( int i = 0; i < count; i++ )
							{
								rowList[ i ].ResetContainingListWithoutRaisingEvent( unbindSubGrid );
								rowList[ i ].ChangeParentGridIfNeeded( rowList );
							}
						}
						break;

					// Data rows are cleared from the list, not reset one by one like header and
					// footer rows; unbindSubGrid is passed through.
					case Xceed.Grid.Collections.StructuredListType.Data:
						Xceed.Grid.Collections.StructuredDataRowList dataRowList = structList as Xceed.Grid.Collections.StructuredDataRowList;

						if( dataRowList != null )
							dataRowList.ClearWithoutRaisingEvent( unbindSubGrid );
						break;

					// Each sub-group repeats this whole reset on its own lists, so the reset
					// reaches every level of nesting.
					case Xceed.Grid.Collections.StructuredListType.Group:
						int count2 = structList.Count;
						Xceed.Grid.Collections.StructuredGroupList groupList = structList as Xceed.Grid.Collections.StructuredGroupList;

						if( groupList != null )
						{
							for( int i = 0; i < count2; i++ )
							{
								groupList[ i ].ResetContainingListWithoutRaisingEvent( unbindSubGrid );
							}
						}
						break;
				}
			}
		}

		/// <summary>
		/// Key for the DataRowsChanged handlers, which InvokeOnDataRowsChanged raises through
		/// OnDataRowsChanged.
		/// </summary>
		private static readonly object DataRowsChangedEventKey = new object();


		#endregion

		#region Properties

		#region IsCollapseRoot Property

		/// <summary>
		/// Left to derived classes; nothing in this class reads it.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public abstract bool IsCollapseRoot
		{
			get;
		}

		#endregion

		#region Collapsed Property

		/// <summary>
		/// The getter returns true when this group's own flag is set or when ParentGroup reports
		/// collapsed, recursively. The setter compares against the own flag only. Example: a parent
		/// is collapsed and this group's flag is false; Collapsed reads true, and assigning false
		/// does nothing, so it still reads true.
		/// </summary>
		[Description( "Indicates if the group is collapsed." )]
		[Category( "Appearance" )]
		[ApplyToDesigner( true )]
		public bool Collapsed
		{
			get
			{
				if( m_collapsed )
					return true;

				GroupBase parentGroup = this.ParentGroup;

				if( parentGroup != null )
				{
					return parentGroup.Collapsed;
				}

				return false;
			}
			set
			{
				if( m_collapsed != value )
				{
					if( value )
						this.Collapse();
					else
						this.Expand();
				}
			}
		}

		/// <summary>
		/// Used by ResetCollapsed and ShouldSerializeCollapsed. Derived classes may override it to
		/// start collapsed.
		/// </summary>
		protected virtual bool DefaultCollapsed
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Always routes through Collapse or Expand, so paint-state updates and CollapsedChanged
		/// happen only when the own flag actually flips.
		/// </summary>
		public void ResetCollapsed()
		{
			if( this.DefaultCollapsed )
				this.Collapse();
			else
				this.Expand();
		}

		/// <summary>
		/// Compares the own flag, not the inherited value, so a group that is collapsed only
		/// through an ancestor is not serialized as collapsed.
		/// </summary>
		private bool ShouldSerializeCollapsed()
		{
			return ( m_collapsed != this.DefaultCollapsed );
		}


		[Description( "Raised when the value of the Collapsed property is changed" )]
		[Category( "Property Changed" )]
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
		/// Raised by Expand and Collapse after the flag and the paint state have been updated.
		/// </summary>
		protected virtual void OnCollapsedChanged( EventArgs e )
		{
			this.RaiseEvent( GroupBase.CollapsedChangedEventKey, e );
		}

		/// <summary>
		/// The raw own flag, without the ancestor lookup done by Collapsed.
		/// </summary>
		internal bool InternalCollapsed
		{
			get
			{
				return m_collapsed;
			}
		}

		#endregion

		#region SideMargin Property

		/// <summary>
		/// Read-only: the margin is fixed at construction or copy time, and the designer serializes
		/// its content rather than replacing it.
		/// </summary>
		[Description( "The side margin of the group." )]
		[Category( "Appearance" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[TypeConverter("Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6")]
		[MergableProperty(false)]
		public GroupMargin SideMargin
		{
			get
			{
				return m_sideMargin;
			}
		}

		#endregion

		#region HeaderRows Property

		/// <summary>
		/// Exposes the structured header list through its RowList base type; the same list is the
		/// first stop in the forward walk.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public Xceed.Grid.Collections.RowList HeaderRows
		{
			get
			{
				return m_headerRows;
			}
		}

		#endregion

		#region FooterRows Property

		/// <summary>
		/// Exposes the footer list, the last stop in the forward walk and the first in the backward
		/// walk.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public Xceed.Grid.Collections.RowList FooterRows
		{
			get
			{
				return m_footerRows;
			}
		}

		#endregion

		#region ParentGroup Property

		/// <summary>
		/// Returns null in this class, so Collapsed, IsChildOf and the statistics code treat a base
		/// instance as a root unless a derived class overrides it.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public virtual GroupBase ParentGroup
		{
			get
			{
				return null;
			}
		}

		#endregion

		#region ParentGrid Property

		/// <summary>
		/// Sealed, so every derived type reports the grid stored through SetParentGrid.
		/// </summary>
		public sealed override DetailGrid ParentGrid
		{
			get
			{
				return m_parentGrid;
			}
		}

		internal void SetParentGrid( DetailGrid grid )
		{
			m_parentGrid = grid;
		}

		#endregion

		#region Groups Property

		/// <summary>
		/// Returned as a read-only view; sub-groups are added through InternalAdd in CopyDataFrom
		/// and other internal code.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public Xceed.Grid.Collections.ReadOnlyGroupList Groups
		{
			get
			{
				return m_groups;
			}
		}

		#endregion

		#region Level Property

		/// <summary>
		/// The value given to SetLevel, or -1.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public int Level
		{
			get
			{
				return m_level;
			}
		}

		#endregion

		#region Title Property

		/// <summary>
		/// The getter returns the stored string, or DefaultTitle (empty here). The setter rejects
		/// null, unlike the accessibility strings, which reset on null. It skips only an equal
		/// stored value, then invalidates and raises TitleChanged. A first assignment equal to the
		/// default is still stored, which makes ShouldSerializeTitle true.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public string Title
		{
			get
			{
				object value = this.GetPropertyValue( GroupBase.TitlePropertyKey );

				if( value != PropertyNotSetObject )
					return ( string )value;

				return this.DefaultTitle;
			}
			set
			{
				if( value == null )
					throw new System.ArgumentNullException( "Title" );

				// The IsPropertyDefined test means an equal value is skipped only when it was
				// stored explicitly, not when it merely matches DefaultTitle.
				if( this.IsPropertyDefined( GroupBase.TitlePropertyKey ) && value.Equals( this.GetPropertyValue( GroupBase.TitlePropertyKey ) ) )
					return;

				this.SetPropertyValue( GroupBase.TitlePropertyKey, ( object )value );

				// no need to refresh the paintable row state because groups changes only affect their respective rows,
				// which will not change the row state since groups rows are always paintable	
				this.SmartInvalidate( false, true );

				// The event follows the invalidation, so handlers run after the repaint has been
				// requested.
				this.OnTitleChanged( EventArgs.Empty );
			}
		}

		protected virtual string DefaultTitle
		{
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Does nothing, and raises no event, when no title is stored.
		/// </summary>
		public void ResetTitle()
		{
			if( this.IsPropertyDefined( GroupBase.TitlePropertyKey ) )
			{
				this.RemovePropertyValue( GroupBase.TitlePropertyKey );

				// no need to refresh the paintable row state because groups changes only affect their respective rows,
				// which will not change the row state since groups rows are always paintable				
				this.SmartInvalidate( false, true );

				this.OnTitleChanged( EventArgs.Empty );
			}
		}

		internal bool ShouldSerializeTitle()
		{
			return this.IsPropertyDefined( GroupBase.TitlePropertyKey );
		}


		[Description( "Raised when the value of the Title property is changed." )]
		[Category( "Property Changed" )]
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

		protected virtual void OnTitleChanged( EventArgs e )
		{
			this.RaiseEvent( GroupBase.TitleChangedEventKey, e );
		}

		#endregion

		#region CellEditorDisplayConditions Property

		/// <summary>
		/// Resolution order is stored value, then the ambient value when nothing is stored, then
		/// the default None. Because AmbientParent returns null in this class, the ambient lookup
		/// falls back to the default unless a derived class supplies an ambient parent.
		/// </summary>
		[Description( "Represents under what conditions cell editors are displayed." )]
		[Category( "Behavior" )]
		[ApplyToDesigner( true )]
		public CellEditorDisplayConditions CellEditorDisplayConditions
		{
			get
			{
				object value = this.GetPropertyValue( GroupBase.CellEditorDisplayConditionsPropertyKey );

				if( value != PropertyNotSetObject )
					return ( CellEditorDisplayConditions )value;

				if( this.IsCellEditorDisplayConditionsAmbient )
					return this.AmbientCellEditorDisplayConditions;

				return this.DefaultCellEditorDisplayConditions;
			}
			set
			{
				// The license is checked before the equality test, so even a no-op assignment
				// verifies it: through the grid control when the group is attached, otherwise
				// through the static Licenser.
				GridControl gridControl = this.GridControl;

				if ( gridControl != null )
					gridControl.VerifyLicense( FeatureID.CellEditorDisplayConditions );
				else
					Licenser.VerifyLicense( FeatureID.CellEditorDisplayConditions );

				if( this.IsPropertyDefined( GroupBase.CellEditorDisplayConditionsPropertyKey ) && value.Equals( this.GetPropertyValue( GroupBase.CellEditorDisplayConditionsPropertyKey ) ) )
					return;

				this.SetPropertyValue( GroupBase.CellEditorDisplayConditionsPropertyKey, ( object )value );

				// Unlike Title, true is passed as the first argument, which the Title comments tie
				// to refreshing paintable row state.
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

		/// <summary>
		/// Reads the setting from the ambient parent when that parent is a GroupBase, otherwise
		/// from this group's default.
		/// </summary>
		protected virtual CellEditorDisplayConditions AmbientCellEditorDisplayConditions
		{
			get
			{
				GroupBase ambientGroup = this.AmbientParent as GroupBase;

				if( ambientGroup != null )
					return ambientGroup.CellEditorDisplayConditions;

				return this.DefaultCellEditorDisplayConditions;
			}
		}

		/// <summary>
		/// True whenever no value is stored, even when the getter then falls back to the default
		/// because there is no ambient parent.
		/// </summary>
		[Browsable( false )]
		public virtual bool IsCellEditorDisplayConditionsAmbient
		{
			get
			{
				return ( this.IsPropertyDefined( GroupBase.CellEditorDisplayConditionsPropertyKey ) == false );
			}
		}

		/// <summary>
		/// Removing the value makes the property ambient again; the grid is invalidated and the
		/// event raised only when something was stored.
		/// </summary>
		public void ResetCellEditorDisplayConditions()
		{
			if( this.IsPropertyDefined( GroupBase.CellEditorDisplayConditionsPropertyKey ) )
			{
				this.RemovePropertyValue( GroupBase.CellEditorDisplayConditionsPropertyKey );

				this.SmartInvalidate( true, true );

				this.OnCellEditorDisplayConditionsChanged( EventArgs.Empty );
			}
		}

		internal bool ShouldSerializeCellEditorDisplayConditions()
		{
			return this.IsPropertyDefined( GroupBase.CellEditorDisplayConditionsPropertyKey );
		}


		[Description( "Raised when the value of the CellEditorDisplayConditions property is changed." )]
		[Category( "Property Changed" )]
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

		protected virtual void OnCellEditorDisplayConditionsChanged( EventArgs e )
		{

			this.RaiseEvent( GroupBase.CellEditorDisplayConditionsChangedEventKey, e );
		}

		#endregion

		#region ReportStyle Property

		/// <summary>
		/// Returns the inherited report style cast to the group type. The cast holds because
		/// CreateReportStyle below makes the base create a GroupReportStyle.
		/// </summary>
		[Description( "The report style of the group." )]
		[Category( "Appearance" )]
		[TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public Xceed.Grid.Reporting.GroupReportStyle ReportStyle
		{
			get
			{
				return ( Xceed.Grid.Reporting.GroupReportStyle )( object )base.ReportStyle;
			}
		}

		internal override Xceed.Grid.Reporting.GridElementReportStyle CreateReportStyle()
		{
			return new Xceed.Grid.Reporting.GroupReportStyle();
		}

		#endregion

		#region AccessibleDefaultActionDescription Property

		/// <summary>
		/// The getter returns the stored string or the default. The setter treats null as a reset
		/// and stores only a different value. No change event exists for this property.
		/// </summary>
		[Description( "The default action description of the element for use by accessibility client applications." )]
		[Localizable( true )]
		[Category("Accessibility")]
		public string AccessibleDefaultActionDescription
		{
			get
			{
				object value = this.GetPropertyValue( GroupBase.AccessibleDefaultActionDescriptionPropertyKey );

				if( value != PropertyNotSetObject )
					return ( string )value;

				return this.DefaultAccessibleDefaultActionDescription;
			}
			set
			{
				if( value == null )
				{
					this.ResetAccessibleDefaultActionDescription();
					return;
				}

				if( this.IsPropertyDefined( GroupBase.AccessibleDefaultActionDescriptionPropertyKey ) && value.Equals( this.GetPropertyValue( GroupBase.AccessibleDefaultActionDescriptionPropertyKey ) ) )
					return;

				this.SetPropertyValue( GroupBase.AccessibleDefaultActionDescriptionPropertyKey, value );
			}
		}

		/// <summary>
		/// Overridable text returned while nothing is stored.
		/// </summary>
		protected virtual string DefaultAccessibleDefaultActionDescription
		{
			get
			{
				return "Expand / Collapse";
			}
		}

		public void ResetAccessibleDefaultActionDescription()
		{
			if( this.IsPropertyDefined( GroupBase.AccessibleDefaultActionDescriptionPropertyKey ) )
				this.RemovePropertyValue( GroupBase.AccessibleDefaultActionDescriptionPropertyKey );
		}

		internal bool ShouldSerializeAccessibleDefaultActionDescription()
		{
			return this.IsPropertyDefined( GroupBase.AccessibleDefaultActionDescriptionPropertyKey );
		}

		#endregion

		#region AccessibleDescription Property

		/// <summary>
		/// Same storage pattern as AccessibleDefaultActionDescription: null resets, equal stored
		/// values are skipped, and no event is raised.
		/// </summary>
		[Description("The description of the element used by accessibility client applications.")]
		[Localizable(true)]
		[Category("Accessibility")]
		public string AccessibleDescription
		{
			get
			{
				object value = this.GetPropertyValue( GroupBase.AccessibleDescriptionPropertyKey );

				if( value != PropertyNotSetObject )
					return ( string )value;

				return this.DefaultAccessibleDescription;
			}
			set
			{
				if( value == null )
				{
					this.ResetAccessibleDescription();
					return;
				}

				if( this.IsPropertyDefined( GroupBase.AccessibleDescriptionPropertyKey ) && value.Equals( this.GetPropertyValue( GroupBase.AccessibleDescriptionPropertyKey ) ) )
					return;

				this.SetPropertyValue( GroupBase.AccessibleDescriptionPropertyKey, value );
			}
		}

		protected virtual string DefaultAccessibleDescription
		{
			get
			{
				return "Expand or Collapse this item's content";
			}
		}

		public void ResetAccessibleDescription()
		{
			if( this.IsPropertyDefined( GroupBase.AccessibleDescriptionPropertyKey ) )
				this.RemovePropertyValue( GroupBase.AccessibleDescriptionPropertyKey );
		}

		internal bool ShouldSerializeAccessibleDescription()
		{
			return this.IsPropertyDefined( GroupBase.AccessibleDescriptionPropertyKey );
		}

		#endregion

		#region AccessibleName Property

		/// <summary>
		/// Same storage pattern; the default comes from DefaultAccessibleName.
		/// </summary>
		[Description( "The name of the element used by accessibility client applications." )]
		[Localizable( true )]
		[Category("Accessibility")]
		public string AccessibleName
		{
			get
			{
				object value = this.GetPropertyValue( GroupBase.AccessibleNamePropertyKey );

				if( value != PropertyNotSetObject )
					return ( string )value;

				return this.DefaultAccessibleName;
			}
			set
			{
				if( value == null )
				{
					this.ResetAccessibleName();
					return;
				}

				if( this.IsPropertyDefined( GroupBase.AccessibleNamePropertyKey ) && value.Equals( this.GetPropertyValue( GroupBase.AccessibleNamePropertyKey ) ) )
					return;

				this.SetPropertyValue( GroupBase.AccessibleNamePropertyKey, value );
			}
		}

		/// <summary>
		/// Built from the runtime type name, so each derived type gets its own default name without
		/// overriding this property.
		/// </summary>
		protected virtual string DefaultAccessibleName
		{
			get
			{
				return GridElement.GenerateAccessibleName( this.GetType().Name );
			}
		}

		public void ResetAccessibleName()
		{
			if( this.IsPropertyDefined( GroupBase.AccessibleNamePropertyKey ) )
				this.RemovePropertyValue( GroupBase.AccessibleNamePropertyKey );
		}

		internal bool ShouldSerializeAccessibleName()
		{
			return this.IsPropertyDefined( GroupBase.AccessibleNamePropertyKey );
		}

		#endregion

		#region QueryAccessibilityHelp Event

		/// <summary>
		/// Raised through OnQueryAccessibilityHelp, which is protected internal so the accessible
		/// object can trigger it.
		/// </summary>
		[Description( "Raised when an Accessibility client invokes help for that element" )]
		[Category( "Behavior" )]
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

		protected internal virtual void OnQueryAccessibilityHelp( QueryAccessibilityHelpEventArgs e )
		{
			this.RaiseEvent( GroupBase.QueryAccessibilityHelpEventKey, e );
		}

		/// <summary>
		/// Supplies the accessible object for this group; GroupBaseAccessibleObject receives this
		/// instance.
		/// </summary>
		[System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal override GridElementAccessibleObject CreateAccessibilityInstance()
		{
			return new GroupBaseAccessibleObject( this );
		}

		#endregion
		#endregion

		#region Methods

		#region ExpandingGroupBase Method

		/// <summary>
		/// Hook that Expand calls before clearing the collapsed flag; empty in this class.
		/// </summary>
		internal virtual void ExpandingGroupBase()
		{
		}

		#endregion

		#region Expand Method

		/// <summary>
		/// Does nothing when the own flag is already clear. Otherwise it calls the hook, clears the
		/// flag, and, if the group is paintable, marks its rows paintable within a paint-state
		/// pair, then raises CollapsedChanged. The flag must be cleared first, because the row
		/// update skips data and sub-group lists while m_collapsed is true.
		/// </summary>
		public void Expand()
		{
			if( m_collapsed )
			{
				this.ExpandingGroupBase();

				m_collapsed = false;

				if( this.GetPaintable() )
				{
					// Starts as null and is advanced through the ref parameter. Whatever it holds
					// at the end is handed to EndChangePaintableRowState.
					Row lastPaintableRow = null;
					m_parentGrid.GridControl.PaintManager.BeginChangePaintableRowState();

					try
					{
						// collapseRoot true leaves this group's header and footer rows that are
						// VisibleWhenCollapsed unchanged, because they were already showing while
						// collapsed.
						this.UpdatePaintableStateOfAllRowsOnCollapse( true, true, ref lastPaintableRow );
					}
					finally
					{
						m_parentGrid.GridControl.PaintManager.EndChangePaintableRowState( lastPaintableRow );
					}
				}

				this.OnCollapsedChanged( EventArgs.Empty );
			}
		}

		#endregion

		#region Collapse Method

		/// <summary>
		/// Does nothing when already collapsed. It first ends an edit in progress inside this
		/// group. If the group is paintable, it finds the row just before the group's first
		/// paintable row, marks the group's rows unpaintable within a paint-state pair, and only
		/// then sets the flag, because the update must still visit data and sub-groups. Otherwise
		/// it just sets the flag. CollapsedChanged follows in both cases.
		/// </summary>
		public void Collapse()
		{
			if( !m_collapsed )
			{
				MasterGrid masterGrid = this.GetRootGrid();

				if( masterGrid != null )
				{
					Cell editingCell = masterGrid.EditingCell;

					if( editingCell != null )
					{
						// Walks up from the editing cell's row through every ancestor group, so a
						// cell in a nested sub-group also counts as inside this group.
						for( GroupBase parentGroup = editingCell.ParentRow.ParentGroup; parentGroup != null; parentGroup = parentGroup.ParentGroup )
						{
							if( parentGroup == this )
							{
								// Leaving edit before the rows lose paintability keeps the editor
								// from staying on a row that is being hidden.
								editingCell.LeaveEdit( true );
								break;
							}
						}
					}
				}

				// update paintable rows
				if( this.GetPaintable() )
				{
					// Shared counter that both row lookups below accumulate into through their ref
					// parameter.
					int paintIndexOffset = 0;

					// This is the group's first paintable row. The next lookup replaces it with
					// the master-grid row just before it, so the update starts from the row
					// preceding the group. If the group has no paintable row, the start stays
					// null.
					Row lastPaintableRow = this.GetFirstRow( RowState.Paintable, ref paintIndexOffset );

					if( lastPaintableRow != null )
					{
						lastPaintableRow = masterGrid.GetPreviousGridRow( lastPaintableRow, RowState.Paintable, ref paintIndexOffset );
					}

					masterGrid.GridControl.PaintManager.BeginChangePaintableRowState();

					try
					{
						this.UpdatePaintableStateOfAllRowsOnCollapse( false, true, ref lastPaintableRow );
						// Set inside the try after the update, so the flag is set even before
						// EndChangePaintableRowState runs in the finally.
						m_collapsed = true;
					}
					finally
					{
						masterGrid.GridControl.PaintManager.EndChangePaintableRowState( lastPaintableRow );
					}
				}
				else
				{
					m_collapsed = true;
				}

				this.OnCollapsedChanged( EventArgs.Empty );
			}
		}

		#endregion

		#region GetSortedDataRows Method

		/// <summary>
		/// Non-recursive calls, and groups without sub-groups, return the internal list itself, a
		/// live view. Recursive calls on a group with sub-groups build a new list: this group's own
		/// rows first, then each sub-group's rows depth-first in group order. Example: no own rows
		/// and two sub-groups with 3 and 2 rows give a list of 5 whose first three come from the
		/// first sub-group.
		/// </summary>
		public Xceed.Grid.Collections.ReadOnlyDataRowList GetSortedDataRows( bool recursive )
		{
			if( recursive && ( m_groups.Count != 0 ) )
			{
				// The capacity comes from the recursive count, so the list is sized exactly once.
				Xceed.Grid.Collections.ReadOnlyDataRowList dataRows = new Xceed.Grid.Collections.ReadOnlyDataRowList( this.GetSortedDataRowCount( recursive ) );

				if( m_sortedDataRows.Count != 0 )
				{
					foreach( DataRow dataRow in m_sortedDataRows )
					{
						dataRows.InternalAdd( dataRow );
					}
				}

				// The elements of m_groups are enumerated as Group.
				foreach( Group group in m_groups )
				{
					foreach( DataRow dataRow in group.GetSortedDataRows( true ) )
					{
						dataRows.InternalAdd( dataRow );
					}
				}

				return dataRows;
			}
			else
			{
				return m_sortedDataRows;
			}
		}

		/// <summary>
		/// The recursive form sums this group's own sorted rows with each sub-group's recursive
		/// count. Example: 0 own rows, sub-groups with 3 and 2 give 5. The non-recursive form
		/// returns only the own count.
		/// </summary>
		public int GetSortedDataRowCount( bool recursive )
		{
			if( recursive )
			{
				int count = m_sortedDataRows.Count;

				foreach( Group group in m_groups )
				{
					count += group.GetSortedDataRowCount( true );
				}

				return count;
			}
			else
			{
				return m_sortedDataRows.Count;
			}
		}

		#endregion

		#region InputValidator methods

		#region InputValidatorValidateAndSetErrorParameters Method

		/// <summary>
		/// Returns true without validating when children are not to be validated, or when invisible
		/// elements are excluded and this group is not paintable. Otherwise it pushes the blink
		/// rate, icon and blink style to the root master grid, checks the ignore list, and
		/// validates through InputValidatorValidate with validateChildren forced to true. Without a
		/// master grid it returns true.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public bool InputValidatorValidateAndSetErrorParameters( Delegate validationDelegate, bool validateChildren, bool validateInvisibleElements, object[] ignoredElements, System.Drawing.Icon errorIcon, int blinkRate, System.Windows.Forms.ErrorBlinkStyle blinkStyle )
		{
			if( ( validateChildren == false ) || ( ( validateInvisibleElements == false ) && ( this.GetPaintableAssumingParentIsPaintable() == false ) ) )
			{
				return true;
			}

			MasterGrid masterGrid = this.GetRootGrid();

			if( masterGrid != null )
			{
				masterGrid.ErrorBlinkRate = blinkRate;
				masterGrid.ErrorIcon = errorIcon;
				masterGrid.ErrorBlinkStyle = blinkStyle;

				bool elementIsIgnored = false;

				if( ignoredElements != null )
				{
					Type groupBaseType = this.GetType();

					for( int i = 0; i < ignoredElements.Length; i++ )
					{
						// An entry matches either this exact instance or this exact runtime type;
						// an entry holding a base type does not match a derived instance.
						if( ignoredElements[ i ].Equals( this ) || ignoredElements[ i ].Equals( groupBaseType ) )
						{
							elementIsIgnored = true;
							break;
						}
					}
				}

				if( elementIsIgnored == false )
				{
					return this.InputValidatorValidate( validationDelegate, true, validateInvisibleElements, ignoredElements );
				}
			}

			return true;
		}

		#endregion

		#region Validate Method

		/// <summary>
		/// Walks every list, collapsed content included, and returns false if any validated element
		/// fails. Header and footer rows count only when they are CellRows. For data rows, the
		/// detail grids are validated before the row itself. Sub-groups recurse. Paintability and
		/// the ignore list filter each element the same way.
		/// </summary>
		internal bool InputValidatorValidate( Delegate validationDelegate, bool validateChildren, bool validateInvisibleElements, object[] ignoredElements )
		{
			bool isValid = true;

			for( Xceed.Grid.Collections.IStructuredList structList = this.GetFirstList( false, true ); structList != null; structList = this.GetNextList( structList, false, true ) )
			{
				switch( structList.ListType )
				{
					case Xceed.Grid.Collections.StructuredListType.Header:
					case Xceed.Grid.Collections.StructuredListType.Footer:
						int count = structList.Count;
						Xceed.Grid.Collections.StructuredRowList rowList = structList as Xceed.Grid.Collections.StructuredRowList;

						if( rowList != null )
						{
							for( int i = 0; i < count; i++ )
							{
								CellRow row = rowList[ i ] as CellRow;

								if( row != null )
								{
									// Invisible rows are skipped only when the caller excludes
									// invisible elements.
									if( ( validateInvisibleElements == false ) && ( row.GetPaintableAssumingParentIsPaintable() == false ) )
										continue;

									bool rowIsIgnored = false;

									if( ignoredElements != null )
									{
										Type rowType = row.GetType();

										for( int j = 0; j < ignoredElements.Length; j++ )
										{
											if( ignoredElements[ j ].Equals( row ) || ignoredElements[ j ].Equals( rowType ) )
											{
												rowIsIgnored = true;
												break;
											}
										}
									}

									if( rowIsIgnored == false )
									{
										// The compound &= evaluates the right side every time, so
										// later rows are still validated and can show their errors
										// after an earlier failure.
										isValid &= row.InputValidatorValidate( validationDelegate, validateChildren, validateInvisibleElements, ignoredElements );
									}
								}
							}
						}
						break;

					case Xceed.Grid.Collections.StructuredListType.Data:
						int dataCount = structList.Count;
						Xceed.Grid.Collections.StructuredDataRowList dataList = structList as Xceed.Grid.Collections.StructuredDataRowList;

						if( dataList != null )
						{
							for( int i = 0; i < dataCount; i++ )
							{
								DataRow dataRow = dataList[ i ];

								if( ( validateInvisibleElements == false ) && ( dataRow.GetPaintableAssumingParentIsPaintable() == false ) )
									continue;

								// A row without detail grids yields a null list, treated as zero
								// grids.
								Xceed.Grid.Collections.ReadOnlyDetailGridList detailGridsCore = dataRow.GetDetailGridsCore();
								int count2 = ( detailGridsCore == null ) ? 0 : detailGridsCore.Count;

								for( int j = 0; j < count2; j++ )
								{
									DetailGrid dgridControl = detailGridsCore[ j ];

									// Same paintability filter as for rows, written as the
									// positive condition.
									if( ( validateInvisibleElements == true ) || ( dgridControl.GetPaintableAssumingParentIsPaintable() == true ) )
									{
										bool detailGridControlIsIgnored = false;

										if( ignoredElements != null )
										{
											Type detailGridControlType = dgridControl.GetType();

											for( int k = 0; k < ignoredElements.Length; k++ )
											{
												if( ignoredElements[ k ].Equals( dgridControl ) || ignoredElements[ k ].Equals( detailGridControlType ) )
												{
													detailGridControlIsIgnored = true;
													break;
												}
											}
										}

										if( detailGridControlIsIgnored == false )
											isValid &= dgridControl.InputValidatorValidate( validationDelegate, validateChildren, validateInvisibleElements, ignoredElements );
									}
								}

								// The ignore check for the data row comes after its detail grids,
								// so an ignored row's detail grids are still validated.
								bool rowIsIgnored = false;

								if( ignoredElements != null )
								{
									Type rowType = dataRow.GetType();

									for( int i2 = 0; i2 < ignoredElements.Length; i2++ )
									{
										if( ignoredElements[ i2 ].Equals( dataRow ) || ignoredElements[ i2 ].Equals( rowType ) )
										{
											rowIsIgnored = true;
											break;
										}
									}
								}

								if( rowIsIgnored == false )
									isValid &= dataRow.InputValidatorValidate( validationDelegate, validateChildren, validateInvisibleElements, ignoredElements );
							}
						}
						break;

					case Xceed.Grid.Collections.StructuredListType.Group:
						int groupsCount = structList.Count;
						Xceed.Grid.Collections.StructuredGroupList groupList = structList as Xceed.Grid.Collections.StructuredGroupList;

						if( groupList != null )
						{
							for( int i = 0; i < groupsCount; i++ )
							{
								Group group = groupList[ i ];

								// An invisible sub-group is skipped, together with everything
								// inside it, unless invisible elements are requested.
								if( ( validateInvisibleElements == true ) || ( group.GetPaintableAssumingParentIsPaintable() == true ) )
								{
									bool groupIsIgnored = false;

									if( ignoredElements != null )
									{
										Type groupType = group.GetType();

										for( int j = 0; j < ignoredElements.Length; j++ )
										{
											if( ignoredElements[ j ].Equals( group ) || ignoredElements[ j ].Equals( groupType ) )
											{
												groupIsIgnored = true;
												break;
											}
										}
									}

									if( groupIsIgnored == false )
										isValid &= group.InputValidatorValidate( validationDelegate, validateChildren, validateInvisibleElements, ignoredElements );
								}
							}
						}
						break;
				}
			}

			return isValid;
		}

		#endregion
		#endregion

		#region DataRowsChanged Event

		/// <summary>
		/// Raised by InvokeOnDataRowsChanged, which also marks stale the statistics these changes
		/// affect.
		/// </summary>
		[Description( "Raised when modifications are made to the content of a cell in a data row and when a data row is added or removed from the group." )]
		[Category( "Data" )]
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

		protected virtual void OnDataRowsChanged( EventArgs e )
		{
			this.RaiseEvent( GroupBase.DataRowsChangedEventKey, e );
		}

		#endregion

		#endregion

		#region GridElement members

		/// <summary>
		/// Returns null here, which makes AmbientCellEditorDisplayConditions fall back to the
		/// default for groups of this base type.
		/// </summary>
		public override GridElement AmbientParent
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Internal access to the live sorted data row list, the same object
		/// GetSortedDataRows(false) returns.
		/// </summary>
		internal Xceed.Grid.Collections.StructuredDataRowList SortedDataRows
		{
			get
			{
				return m_sortedDataRows;
			}
		}

		#region SetVisibleCore Method

		/// <summary>
		/// When a paintable group becomes hidden (an explicit False, or Ambient while the parent or
		/// the default is not visible), its rows are marked unpaintable before the base applies the
		/// value, using the rows just outside the group as neighbours. Otherwise the value is
		/// applied first, and if the group went from unpaintable to paintable its rows are marked
		/// paintable afterwards. A change that leaves paintability as it was triggers no row
		/// updates.
		/// </summary>
		protected sealed override void SetVisibleCore( GridElement.AmbientBool visible )
		{
			bool wasPaintable = this.GetPaintable();

			MasterGrid masterGrid = this.GetRootGrid();

			GridControl gridControl = masterGrid.GridControl;

			if( wasPaintable && ( ( visible == GridElement.AmbientBool.False )
					|| ( ( visible == GridElement.AmbientBool.Ambient ) && ( ( this.ParentVisible == false ) || ( this.DefaultVisible == false ) ) ) ) )
			{
				// Shared counter that the three row lookups below accumulate into.
				int paintIndexOffset = 0;
				Row firstPaintableRow, lastPaintableRow;
				firstPaintableRow = null;
				lastPaintableRow = null;


				// The first lookup finds the group's first paintable row and replaces it with the
				// row before it. The last two find the group's last paintable row and replace it
				// with the row after it, giving the neighbours around the whole group.
				firstPaintableRow = this.GetFirstRow( RowState.Paintable, ref paintIndexOffset );
				if( firstPaintableRow != null )
				{
					firstPaintableRow = masterGrid.GetPreviousGridRow( firstPaintableRow, RowState.Paintable, ref paintIndexOffset );
					lastPaintableRow = this.GetLastRow( RowState.Paintable, ref paintIndexOffset );
					lastPaintableRow = masterGrid.GetNextGridRow( lastPaintableRow, RowState.Paintable, ref paintIndexOffset );
				}

				gridControl.PaintManager.BeginChangePaintableRowState();

				try
				{
					this.UpdatePaintableStateOfAllRowsOnVisibleChanged( false, firstPaintableRow, lastPaintableRow ); //should be called before setting m_visible to false
					// Applied inside the try so the paint-state pair stays balanced even if the
					// base throws.
					base.SetVisibleCore( visible );
				}
				finally
				{
					// The row just before the group is passed as the point from which the paint
					// manager resumes.
					gridControl.PaintManager.EndChangePaintableRowState( firstPaintableRow );
				}
			}
			else
			{
				base.SetVisibleCore( visible );
			}

			// True only when the group was not paintable before and is paintable now.
			if( ( this.GetPaintable() != wasPaintable ) && ( wasPaintable == false ) )
			{
				gridControl.PaintManager.BeginChangePaintableRowState();

				try
				{
					// No neighbour rows are passed when showing.
					this.UpdatePaintableStateOfAllRowsOnVisibleChanged( true, null, null );
				}
				finally
				{
					gridControl.PaintManager.EndChangePaintableRowState( null );
				}
			}
		}

		#endregion

		#region ContainingList Property

		/// <summary>
		/// The setter allows attaching while unowned, detaching to null, and assigning the same
		/// value, which does nothing. Assigning a new list while one is held throws, so moving a
		/// group means setting null first and then the new list. After a change,
		/// OnContainingListChanged runs inside a paint-state pair when the parent grid has a
		/// control.
		/// </summary>
		internal Xceed.Grid.Collections.IStructuredList ContainingList
		{
			get
			{
				return m_containingList;
			}
			set
			{
				// the group has already been added to another list
				if( ( m_containingList != null ) && ( value != null ) )
					throw new InvalidOperationException( "An attempt was made to add a group that already exists in a grid." );

				// nothing changed, nothing to do.
				if( m_containingList == value )
					return;

				// The old list is kept only to hand to OnContainingListChanged; the new value is
				// stored first, so the handler sees the updated link.
				Xceed.Grid.Collections.IStructuredList oldContainingList = m_containingList;
				m_containingList = value;

				// Either link may be null, for example before SetParentGrid; then no paint-state
				// pair is opened.
				GridControl masterGridControl = ( m_parentGrid == null ) ? null : m_parentGrid.GridControl;
				PaintManager paintManager = ( masterGridControl == null ) ? null : masterGridControl.PaintManager;

				// use row paint state caching for optimization
				// This is needed since child rows can have precedence on their parent,
				// so we should wait until all modifications have been
				// done to update them.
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

		#endregion

		/// <summary>
		/// Visits only header and footer lists. Each row gets ChangeParentGridIfNeeded, and if the
		/// group was paintable and a paint manager exists, each paintable row is reported as
		/// paintable against the owning grid. Because the setter assigns m_containingList first,
		/// wasPaintable reflects the new owner.
		/// </summary>
		[System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal virtual void OnContainingListChanged( Xceed.Grid.Collections.IStructuredList oldContainingList )
		{
			bool wasPaintable = this.GetPaintable();

			PaintManager paintManager = null;

			if( wasPaintable == true )
			{
				GridControl gridControl = this.GridControl;

				if( gridControl != null )
					paintManager = gridControl.PaintManager;
			}

			for( Xceed.Grid.Collections.IStructuredList structList = this.GetFirstList( true, true ); structList != null; structList = this.GetNextList( structList, true, true ) )
			{
				switch( structList.ListType )
				{
					case Xceed.Grid.Collections.StructuredListType.Header:
					case Xceed.Grid.Collections.StructuredListType.Footer:
						int count = structList.Count;
						Xceed.Grid.Collections.StructuredRowList rowList = structList as Xceed.Grid.Collections.StructuredRowList;

						if( rowList != null )
						{
							// The owning grid is this object when it is a DetailGrid, otherwise
							// the parent grid; the same choice recurs in the paint and statistics
							// methods.
							DetailGrid detailGrid = this as DetailGrid;

							if( detailGrid == null )
								detailGrid = m_parentGrid;

							for( int i = 0; i < count; i++ )
							{
								Row row = rowList[ i ];
								row.ChangeParentGridIfNeeded( structList );

								if( ( paintManager != null )
										&& ( wasPaintable == true )
										&& row.GetPaintableAssumingParentIsPaintable() )
									paintManager.ChangePaintableRowState( row, detailGrid, false, true, null, null, true );
							}
						}
						break;
				}
			}
		}

		#endregion

		#region Built Property

		/// <summary>
		/// Read by InvokeOnDataRowsChanged on the parent group to decide whether to keep
		/// propagating, and copied in DetachFromTemplate.
		/// </summary>
		internal bool Built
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

		#endregion

		#region Index Property

		/// <summary>
		/// Internal storage set by other code; not read in this class.
		/// </summary>
		internal int Index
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

		#endregion

		#region OnDataRowsChanged Method

		/// <summary>
		/// Raises DataRowsChanged, marks this group's statistics stale, and tells each header and
		/// footer row through OnSiblingDataRowsChanged; data and sub-group lists are skipped. It
		/// then recurses into the parent group when that parent is built, so one change raises the
		/// event at each built level up the chain.
		/// </summary>
		internal void InvokeOnDataRowsChanged( EventArgs e )
		{
			this.OnDataRowsChanged( e );
			this.ResetStatFunctionsFromThisGroupOn();

			// includeCollapsedRows true keeps the walk from skipping straight to the footer; that
			// matters only for lists other than header and footer, which are ignored here anyway.
			for( Xceed.Grid.Collections.IStructuredList structList = this.GetFirstList( false, true ); structList != null; structList = this.GetNextList( structList, false, true ) )
			{
				switch( structList.ListType )
				{
					case Xceed.Grid.Collections.StructuredListType.Header:
					case Xceed.Grid.Collections.StructuredListType.Footer:
						int count = structList.Count;
						Xceed.Grid.Collections.StructuredRowList rowList = structList as Xceed.Grid.Collections.StructuredRowList;

						if( rowList != null )
						{
							for( int i = 0; i < count; i++ )
							{
								rowList[ i ].OnSiblingDataRowsChanged( e );
							}
						}
						break;
				}
			}

			GroupBase parentGroup = this.ParentGroup;

			if( ( parentGroup != null ) && ( parentGroup.Built == true ) )
			{
				parentGroup.InvokeOnDataRowsChanged( e );
			}
		}

		#endregion

		#region GetFirstList Method

		/// <summary>
		/// The forward walk always starts at the header list in this class. The parameters are
		/// ignored here but passed through so overrides can use them.
		/// </summary>
		[System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal virtual Xceed.Grid.Collections.IStructuredList GetFirstList( bool onlyBody, bool includeCollapsedRows )
		{
			return m_headerRows;
		}

		#endregion

		#region GetLastList Method

		/// <summary>
		/// The backward walk always starts at the footer list in this class.
		/// </summary>
		[System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal virtual Xceed.Grid.Collections.IStructuredList GetLastList( bool onlyBody, bool includeCollapsedRows )
		{
			return m_footerRows;
		}

		#endregion

		#region GetNextList Method

		/// <summary>
		/// Order is header, then sub-groups when there are any or else sorted data rows, then
		/// footer, then null. When collapsed and collapsed rows are excluded, the step after the
		/// header goes straight to the footer. Example: a collapsed group with two sub-groups
		/// yields header, footer when excluding, and header, groups, footer when including. Only
		/// the own flag counts, not ancestors.
		/// </summary>
		[System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal virtual Xceed.Grid.Collections.IStructuredList GetNextList( Xceed.Grid.Collections.IStructuredList list, bool onlyBody, bool includeCollapsedRows )
		{
			// A null list ends the walk, which is also what the caller's loop condition tests.
			if( list == null )
				return null;

			switch( list.ListType )
			{
				case Xceed.Grid.Collections.StructuredListType.Header:
					if( ( m_collapsed == true ) && ( includeCollapsedRows == false ) )
					{
						return m_footerRows;
					}
					else if( m_groups.Count == 0 )
					{
						return m_sortedDataRows;
					}
					else
					{
						return m_groups;
					}

				case Xceed.Grid.Collections.StructuredListType.Data:
				case Xceed.Grid.Collections.StructuredListType.Group:
					return m_footerRows;

				// The footer, and any list type not listed, has no successor, which ends the
				// forward loops.
				default:
					return null;
			}
		}

		#endregion

		#region GetPreviousList Method

		/// <summary>
		/// Mirror of GetNextList: footer, then sub-groups or data rows, or straight to the header
		/// when collapsed and collapsed rows are excluded, then header, then null.
		/// </summary>
		[System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal virtual Xceed.Grid.Collections.IStructuredList GetPreviousList( Xceed.Grid.Collections.IStructuredList list, bool onlyBody, bool includeCollapsedRows )
		{
			if( list == null )
				return null;

			switch( list.ListType )
			{
				case Xceed.Grid.Collections.StructuredListType.Footer:
					if( ( m_collapsed == true ) && ( includeCollapsedRows == false ) )
					{
						return m_headerRows;
					}
					else if( m_groups.Count == 0 )
					{
						return m_sortedDataRows;
					}
					else
					{
						return m_groups;
					}

				case Xceed.Grid.Collections.StructuredListType.Data:
				case Xceed.Grid.Collections.StructuredListType.Group:
					return m_headerRows;

				default:
					return null;
			}
		}

		#endregion

		#region AssignNewColumnOnCells Method

		/// <summary>
		/// Rebinds the cells of this group's header and footer CellRows to the given columns. Data
		/// rows and sub-groups are not touched; CopyDataFrom calls this on each new sub-group.
		/// </summary>
		internal void AssignNewColumnOnCells( Column[] newColumns )
		{
			for( Xceed.Grid.Collections.IStructuredList structList = this.GetFirstList( false, true ); structList != null; structList = this.GetNextList( structList, false, true ) )
			{
				switch( structList.ListType )
				{
					case Xceed.Grid.Collections.StructuredListType.Header:
					case Xceed.Grid.Collections.StructuredListType.Footer:
						int count = structList.Count;
						Xceed.Grid.Collections.StructuredRowList rowList = structList as Xceed.Grid.Collections.StructuredRowList;

						if( rowList != null )
						{
							for( int i = 0; i < count; i++ )
							{
								CellRow cellRow = rowList[ i ] as CellRow;

								if( cellRow != null )
								{
									cellRow.AssignNewColumnOnCells( newColumns );
								}
							}
						}
						break;
				}
			}
		}

		#endregion

		#region CalculateFirstCurrentableDataRow Method

		/// <summary>
		/// Searches forward, skipping collapsed content, for the first paintable data row that can
		/// be current and stores it in row. Each paintable row passed over adds 1 to
		/// paintIndexOffset. Example: one paintable header row, then data rows A (paintable, cannot
		/// be current) and B (can be current) give row = B with the offset raised by 2. The caller
		/// should pass row as null, since the sub-group loop stops once it is non-null.
		/// </summary>
		internal void CalculateFirstCurrentableDataRow( ref Row row, ref int paintIndexOffset )
		{
			for( Xceed.Grid.Collections.IStructuredList structList = this.GetFirstList( true, false ); structList != null; structList = this.GetNextList( structList, true, false ) )
			{
				switch( structList.ListType )
				{
					case Xceed.Grid.Collections.StructuredListType.Data:
						int dataCount = structList.Count;

						for( int i = 0; i < dataCount; i++ )
						{
							// Data lists hold only data rows, so the direct cast is used.
							DataRow dataRow = ( DataRow )structList[ i ];

							if( dataRow.GetPaintableAssumingParentIsPaintable() )
							{
								if( dataRow.CanBeCurrent )
								{
									row = dataRow;
									return;
								}
								else
								{
									paintIndexOffset++;
								}
							}
						}
						break;

					case Xceed.Grid.Collections.StructuredListType.Group:
						int groupsCount = structList.Count;

						for( int i = 0; i < groupsCount; i++ )
						{
							( ( Group )structList[ i ] ).CalculateFirstCurrentableDataRow( ref row, ref paintIndexOffset );

							// A non-null row means a nested group found the target; otherwise its
							// offset increments stand and the search goes on with the next
							// sub-group.
							if( row != null )
								return;
						}
						break;

					// Covers header and footer lists: their paintable rows only add to the offset,
					// since they are never chosen.
					default:
						int count = structList.Count;

						for( int i = 0; i < count; i++ )
						{
							if( ( ( Row )structList[ i ] ).GetPaintableAssumingParentIsPaintable() )
								paintIndexOffset++;
						}
						break;
				}
			}
		}

		#endregion

		#region GetFirstRow Method

		/// <summary>
		/// Asks each list in forward order, skipping collapsed content, for its first row in the
		/// given state, and returns the first hit or null. The offset is accumulated by the lists'
		/// own lookups.
		/// </summary>
		internal Row GetFirstRow( RowState rowState, ref int paintIndexOffset )
		{
			for( Xceed.Grid.Collections.IStructuredList structList = this.GetFirstList( true, false ); structList != null; structList = this.GetNextList( structList, true, false ) )
			{
				Row row = structList.GetFirstRow( rowState, ref paintIndexOffset );

				if( row != null )
					return row;
			}

			return null;
		}

		#endregion

		#region GetLastRow Method

		/// <summary>
		/// Same as GetFirstRow but walks from the footer backward and asks each list for its last
		/// matching row.
		/// </summary>
		internal Row GetLastRow( RowState rowState, ref int paintIndexOffset )
		{
			for( Xceed.Grid.Collections.IStructuredList structList = this.GetLastList( true, false ); structList != null; structList = this.GetPreviousList( structList, true, false ) )
			{
				Row row = structList.GetLastRow( rowState, ref paintIndexOffset );

				if( row != null )
					return row;
			}

			return null;
		}

		#endregion

		#region SetLevel Method

		/// <summary>
		/// Called by other code when the group is placed in the hierarchy;
		/// ResetRunningStatFunctions and the statistics code compare against this value.
		/// </summary>
		internal void SetLevel( int level )
		{
			m_level = level;
		}

		#endregion

		#region AddColumn Method

		/// <summary>
		/// Adds a cell for the column to each header and footer CellRow, here and in every
		/// sub-group, collapsed ones included. Data lists are skipped.
		/// </summary>
		internal void AddColumn( Column column )
		{
			for( Xceed.Grid.Collections.IStructuredList structList = this.GetFirstList( false, true ); structList != null; structList = this.GetNextList( structList, false, true ) )
			{
				switch( structList.ListType )
				{
					case Xceed.Grid.Collections.StructuredListType.Data:
						continue;

					case Xceed.Grid.Collections.StructuredListType.Group:
						int count = structList.Count;
						Xceed.Grid.Collections.StructuredGroupList groupList = structList as Xceed.Grid.Collections.StructuredGroupList;

						if( groupList != null )
						{
							for( int i = 0; i < count; i++ )
							{
								groupList[ i ].AddColumn( column );
							}
						}
						break;

					default:
						int rowsCount = structList.Count;
						Xceed.Grid.Collections.StructuredRowList rowList = structList as Xceed.Grid.Collections.StructuredRowList;

						if( rowList != null )
						{
							for( int i = 0; i < rowsCount; i++ )
							{
								CellRow cellRow = rowList[ i ] as CellRow;

								if( cellRow != null )
									cellRow.AddCell( column );
							}
						}
						break;
				}
			}
		}

		#endregion

		#region RemoveColumn Method

		/// <summary>
		/// Mirror of AddColumn: removes the column's cell from header and footer CellRows at every
		/// level and skips data lists.
		/// </summary>
		internal void RemoveColumn( Column column )
		{
			for( Xceed.Grid.Collections.IStructuredList structList = this.GetFirstList( false, true ); structList != null; structList = this.GetNextList( structList, false, true ) )
			{
				switch( structList.ListType )
				{
					case Xceed.Grid.Collections.StructuredListType.Data:
						continue;

					case Xceed.Grid.Collections.StructuredListType.Group:
						int count = structList.Count;
						Xceed.Grid.Collections.StructuredGroupList groupList = structList as Xceed.Grid.Collections.StructuredGroupList;

						if( groupList != null )
						{
							for( int i = 0; i < count; i++ )
							{
								groupList[ i ].RemoveColumn( column );
							}
						}
						break;

					default:
						int rowsCount = structList.Count;
						Xceed.Grid.Collections.StructuredRowList rowList = structList as Xceed.Grid.Collections.StructuredRowList;

						if( rowList != null )
						{
							for( int i = 0; i < rowsCount; i++ )
							{
								CellRow cellRow = rowList[ i ] as CellRow;

								if( cellRow != null )
									cellRow.RemoveCell( column );
							}
						}
						break;
				}
			}
		}

		#endregion

		#region GetColumnFittedWidth Method

		/// <summary>
		/// Returns the widest fitted cell width for the column, plus that cell's left and right
		/// borders, over all paintable rows, or 0 when the group is not paintable. Example: a
		/// fitted width of 80 with borders 1 and 1 counts as 82. Header and footer rows are
		/// measured even when the group is collapsed; data rows and sub-groups are not.
		/// </summary>
		internal int GetColumnFittedWidth( int columnIndex, Xceed.Grid.AutoWidthMode mode, System.Drawing.Graphics graphics, bool printing )
		{
			if( this.GetPaintableAssumingParentIsPaintable() == false )
				return 0;

			int width = 0;

			for( Xceed.Grid.Collections.IStructuredList structList = this.GetFirstList( false, false ); structList != null; structList = this.GetNextList( structList, false, false ) )
			{
				switch( structList.ListType )
				{
					case Xceed.Grid.Collections.StructuredListType.Data:
						if( m_collapsed == true )
							continue;

						int dataCount = structList.Count;
						Xceed.Grid.Collections.StructuredDataRowList dataRowList = structList as Xceed.Grid.Collections.StructuredDataRowList;

						if( dataRowList != null )
						{
							for( int i = 0; i < dataCount; i++ )
							{
								DataRow row = dataRowList[ i ];

								if( row.GetPaintableAssumingParentIsPaintable() )
								{
									// columnIndex indexes the row's Cells directly, so it must be
									// a valid index for every measured row.
									Cell cell = row.Cells[ columnIndex ];

									Borders cellBorder = cell.Borders;
									int cellWidth = cell.GetFittedDisplayWidth( mode, graphics, printing ) + ( cellBorder.Left + cellBorder.Right );

									if( cellWidth > width )
									{
										width = cellWidth;
									}
								}
							}
						}
						break;

					case Xceed.Grid.Collections.StructuredListType.Group:
						if( m_collapsed == true )
							continue;

						int groupsCount = structList.Count;
						Xceed.Grid.Collections.StructuredGroupList groupList = structList as Xceed.Grid.Collections.StructuredGroupList;

						if( groupList != null )
						{
							for( int i = 0; i < groupsCount; i++ )
							{
								Group group = groupList[ i ];

								int groupWidth = group.GetColumnFittedWidth( columnIndex, mode, graphics, printing );

								if( groupWidth > width )
								{
									width = groupWidth;
								}
							}
						}
						break;

					default:
						int rowsCount = structList.Count;
						Xceed.Grid.Collections.StructuredRowList rowList = structList as Xceed.Grid.Collections.StructuredRowList;

						if( rowList != null )
						{
							for( int i = 0; i < rowsCount; i++ )
							{
								CellRow row = rowList[ i ] as CellRow;

								if( ( row != null ) && ( row.GetPaintableAssumingParentIsPaintable() ) )
								{
									Cell cell = row.Cells[ columnIndex ];

									Borders cellBorder = cell.Borders;
									int cellWidth = cell.GetFittedDisplayWidth( mode, graphics, printing ) + ( cellBorder.Left + cellBorder.Right );

									if( cellWidth > width )
									{
										width = cellWidth;
									}
								}
							}
						}
						break;
				}
			}

			return width;
		}

		#endregion

		#region IsChildOf Method

		/// <summary>
		/// Walks up through parent groups and, when they run out, continues from the last group's
		/// ParentGrid, which is itself a GroupBase. It returns true if parentGroup turns up
		/// anywhere on that chain. A group is not reported as a child of itself, because the walk
		/// starts at its parent.
		/// </summary>
		internal bool IsChildOf( GroupBase parentGroup )
		{
			GroupBase parent = this.ParentGroup;

			if( parent == null )
				parent = this.ParentGrid;

			while( parent != null )
			{
				if( parent == parentGroup )
					return true;

				GroupBase lastGroupBase = parent;

				parent = parent.ParentGroup;

				if( parent == null )
					parent = lastGroupBase.ParentGrid;
			}

			return false;
		}

		#endregion

		#region UpdatePaintableStateOfAllRowsOnVisibleChanged Method

		/// <summary>
		/// Reports each paintable row outside collapsed content with the new paintable state and
		/// the fixed neighbour rows, recursing into sub-groups and into the detail grids of each
		/// paintable data row. Header and footer rows get a null next neighbour, while data rows
		/// get nextPaintableRow. Callers run it inside a paint-state pair.
		/// </summary>
		internal void UpdatePaintableStateOfAllRowsOnVisibleChanged( bool newPaintable, Row previousPaintableRow, Row nextPaintableRow )
		{
			PaintManager paintManager = this.GridControl.PaintManager;

			for( Xceed.Grid.Collections.IStructuredList structList = this.GetFirstList( true, false ); structList != null; structList = this.GetNextList( structList, true, false ) )
			{
				switch( structList.ListType )
				{
					case Xceed.Grid.Collections.StructuredListType.Data:
						if( m_collapsed == true )
							continue;

						int dataCount = structList.Count;
						Xceed.Grid.Collections.StructuredDataRowList dataRowList = structList as Xceed.Grid.Collections.StructuredDataRowList;

						if( dataRowList != null )
						{
							DetailGrid detailGrid = this as DetailGrid;

							if( detailGrid == null )
								detailGrid = m_parentGrid;

							for( int i = 0; i < dataCount; i++ )
							{
								DataRow row = dataRowList[ i ];

								if( row.GetPaintableAssumingParentIsPaintable() )
								{
									// The detail grids are handled right after their data row,
									// keeping the rows in display order.
									paintManager.ChangePaintableRowState( row, detailGrid, false, newPaintable, previousPaintableRow, nextPaintableRow, true );

									// child rows
									Xceed.Grid.Collections.ReadOnlyDetailGridList detailGrids = row.GetDetailGridsCore();
									int count = ( detailGrids == null ) ? 0 : detailGrids.Count;

									for( int j = 0; j < count; j++ )
									{
										DetailGrid dgridControl = detailGrids[ j ];

										if( dgridControl.GetPaintableAssumingParentIsPaintable() )
											dgridControl.UpdatePaintableStateOfAllRowsOnVisibleChanged( newPaintable, previousPaintableRow, nextPaintableRow );
									}
								}
							}
						}
						break;

					case Xceed.Grid.Collections.StructuredListType.Group:
						if( m_collapsed == true )
							continue;

						int groupsCount = structList.Count;
						Xceed.Grid.Collections.StructuredGroupList groupList = structList as Xceed.Grid.Collections.StructuredGroupList;

						if( groupList != null )
						{
							for( int i = 0; i < groupsCount; i++ )
							{
								Group group = groupList[ i ];

								if( group.GetPaintableAssumingParentIsPaintable() )
									group.UpdatePaintableStateOfAllRowsOnVisibleChanged( newPaintable, previousPaintableRow, nextPaintableRow );
							}
						}
						break;

					default:
						int rowsCount = structList.Count;
						Xceed.Grid.Collections.StructuredRowList rowList = structList as Xceed.Grid.Collections.StructuredRowList;

						if( rowList != null )
						{
							DetailGrid detailGrid = this as DetailGrid;

							if( detailGrid == null )
								detailGrid = m_parentGrid;

							for( int i = 0; i < rowsCount; i++ )
							{
								Row row = rowList[ i ];

								if( row.GetPaintableAssumingParentIsPaintable() )
									paintManager.ChangePaintableRowState( row, detailGrid, false, newPaintable, previousPaintableRow, null, true );
							}
						}
						break;
				}
			}
		}

		#endregion

		#region UpdatePaintableStateOfAllRowsOnCollapse Method

		/// <summary>
		/// Like the visibility update, but previousPaintableRow is passed by reference, and on the
		/// collapse root, header and footer rows that are VisibleWhenCollapsed are left unchanged
		/// and become the new previous row. Nested sub-groups and detail grids are called with
		/// collapseRoot false, so their header rows change state normally.
		/// </summary>
		private void UpdatePaintableStateOfAllRowsOnCollapse( bool newPaintable, bool collapseRoot, ref Row previousPaintableRow )
		{
			PaintManager paintManager = this.GridControl.PaintManager;

			for( Xceed.Grid.Collections.IStructuredList structList = this.GetFirstList( true, false ); structList != null; structList = this.GetNextList( structList, true, false ) )
			{
				switch( structList.ListType )
				{
					case Xceed.Grid.Collections.StructuredListType.Data:
						// Skips this group's data while it is collapsed. Expand clears the flag
						// and Collapse sets it only after this call, so the group being toggled is
						// still traversed.
						if( m_collapsed == true )
							continue;

						int dataCount = structList.Count;
						Xceed.Grid.Collections.StructuredDataRowList dataRowList = structList as Xceed.Grid.Collections.StructuredDataRowList;

						if( dataRowList != null )
						{
							DetailGrid detailGrid = this as DetailGrid;

							if( detailGrid == null )
								detailGrid = m_parentGrid;

							for( int i = 0; i < dataCount; i++ )
							{
								DataRow row = dataRowList[ i ];

								if( row.GetPaintableAssumingParentIsPaintable() )
								{
									paintManager.ChangePaintableRowState( row, detailGrid, false, newPaintable, previousPaintableRow, null, true );

									// child rows
									Xceed.Grid.Collections.ReadOnlyDetailGridList detailGrids = row.GetDetailGridsCore();
									int count = ( detailGrids == null ) ? 0 : detailGrids.Count;

									for( int j = 0; j < count; j++ )
									{
										DetailGrid dgridControl = detailGrids[ j ];

										if( dgridControl.GetPaintableAssumingParentIsPaintable() )
											dgridControl.UpdatePaintableStateOfAllRowsOnCollapse( newPaintable, false, ref previousPaintableRow );
									}
								}
							}
						}
						break;

					case Xceed.Grid.Collections.StructuredListType.Group:
						if( m_collapsed == true )
							continue;

						int groupsCount = structList.Count;
						Xceed.Grid.Collections.StructuredGroupList groupList = structList as Xceed.Grid.Collections.StructuredGroupList;

						if( groupList != null )
						{
							for( int i = 0; i < groupsCount; i++ )
							{
								Group group = groupList[ i ];

								if( group.GetPaintableAssumingParentIsPaintable() )
									group.UpdatePaintableStateOfAllRowsOnCollapse( newPaintable, false, ref previousPaintableRow );
							}
						}
						break;

					default:
						int rowsCount = structList.Count;
						Xceed.Grid.Collections.StructuredRowList rowList = structList as Xceed.Grid.Collections.StructuredRowList;

						if( rowList != null )
						{
							DetailGrid detailGrid = this as DetailGrid;

							if( detailGrid == null )
								detailGrid = m_parentGrid;

							for( int i = 0; i < rowsCount; i++ )
							{
								Row row = rowList[ i ];

								if( row.GetPaintableAssumingParentIsPaintable() )
								{
									// Only the top group's own always-visible rows are exempt; the
									// reference moves forward only at these rows in this method.
									if( collapseRoot && row.VisibleWhenCollapsed )
									{
										// do not investiguate the row state change...
										previousPaintableRow = row;
										paintManager.AdviseUnchangedPaintableRowState( row );
									}
									else
									{
										paintManager.ChangePaintableRowState( row, detailGrid, false, newPaintable, previousPaintableRow, null, true );
									}
								}
							}
						}
						break;
				}
			}
		}

		#endregion

		#region CopyData Method

		/// <summary>
		/// Does nothing when newDataRows is null. Otherwise it rebuilds this group's content from
		/// source: each source sorted row is mapped to the target row with the same Index and
		/// appended in source order, its detail grids are cloned and filled recursively, and each
		/// source sub-group is recreated, rebound to the new columns, detached and filled
		/// recursively. Example: source order [Index 4, Index 1] gives [newDataRows[4],
		/// newDataRows[1]].
		/// </summary>
		internal void CopyDataFrom( GroupBase source, Xceed.Grid.Collections.DataRowList newDataRows, Hashtable synchronizationRoots, Column[] newColumns, Hashtable clonedTemplateList )
		{
			if( newDataRows != null )
			{
				// DataRows
				Xceed.Grid.Collections.StructuredDataRowList sourceList;
				DataRow sourceDataRow;
				DataRow targetDataRow;
				int count;

				// DetailGrids
				Xceed.Grid.Collections.StructuredDetailGridList sourceDetailGridListOfSourceRow;
				DetailGrid sourceDetailGrid;
				DetailGrid newDetailGrid;
				int detailGridCount;

				// Groups
				Xceed.Grid.Collections.StructuredGroupList sourceGroupList;
				Group sourceGroup;
				Group newGroup;
				int groupsCount;

				// copy data rows and detail grids rows and data, since these are defined by the group and
				// groups, which are the only common ground between the master grid and the detail grid of a data row.

				sourceList = source.m_sortedDataRows;
				count = sourceList.Count;

				for( int i = 0; i < count; i++ )
				{
					sourceDataRow = sourceList[ i ];
					// Index is the row's position in the source's full data row list, which the
					// copy assumes matches newDataRows.
					targetDataRow = newDataRows[ sourceDataRow.Index ];

					//copy how data rows are linked in the group
					m_sortedDataRows.InternalAdd( targetDataRow ); //we must not forget to add this row to its new holding list

					//append DetailGrids
					sourceDetailGridListOfSourceRow = sourceDataRow.GetDetailGridsCore() as Xceed.Grid.Collections.StructuredDetailGridList;

					if( sourceDetailGridListOfSourceRow != null )
					{
						detailGridCount = sourceDetailGridListOfSourceRow.Count;

						for( int j = 0; j < detailGridCount; j++ )
						{
							sourceDetailGrid = sourceDetailGridListOfSourceRow[ j ];

							// clone DetailGrid
							newDetailGrid = sourceDetailGrid.CloneDetailGridWithoutData( synchronizationRoots, false, false, clonedTemplateList );

							//rembember to add it to its new holding rows
							targetDataRow.DetailGrids.InternalAdd( newDetailGrid );

							// scan DetailGrid for rows
							newDetailGrid.CopyDataFrom( sourceDetailGrid, synchronizationRoots, false, false, false, clonedTemplateList );
						}
					}
				}

				sourceGroupList = source.m_groups;
				groupsCount = sourceGroupList.Count;

				for( int i = 0; i < groupsCount; i++ )
				{
					sourceGroup = sourceGroupList[ i ];
					// A new sub-group created from the source sub-group.
					newGroup = sourceGroup.CreateInstance();
					newGroup.AssignNewColumnOnCells( newColumns );

					// The group is added to m_groups before DetachFromTemplate and the recursive
					// copy run, so those steps see it already linked to this parent.
					m_groups.InternalAdd( newGroup );
					newGroup.DetachFromTemplate( sourceGroup, false, clonedTemplateList, false );

					// scan group for sub-groups and rows
					newGroup.CopyDataFrom( sourceGroup, newDataRows, synchronizationRoots, newColumns, clonedTemplateList );
				}
			}
		}

		#endregion

		#region InitializeGroup Method

		/// <summary>
		/// Builds four new empty lists, each bound to this group; any earlier lists are replaced,
		/// not cleared. It is called by the main constructor and by CopyGroupBaseFrom.
		/// </summary>
		private void InitializeGroup()
		{
			m_groups = new Xceed.Grid.Collections.StructuredGroupList( this );
			m_headerRows = new Xceed.Grid.Collections.StructuredRowList( Xceed.Grid.Collections.StructuredListType.Header, this );
			m_footerRows = new Xceed.Grid.Collections.StructuredRowList( Xceed.Grid.Collections.StructuredListType.Footer, this );
			m_sortedDataRows = new Xceed.Grid.Collections.StructuredDataRowList( this );
		}

		#endregion

		#region Class GroupIterationInfo

		/// <summary>
		/// One stack frame for the non-recursive depth-first walks in the accumulation methods: a
		/// group, its sub-group count taken when SetGroup runs, and the index of the next sub-group
		/// to visit.
		/// </summary>
		private class GroupIterationInfo
		{
			public GroupBase Group;
			public int SubGroupCount;
			public int SubGroupIndex;

			public GroupIterationInfo( GroupBase group )
			{
				this.SetGroup( group );
			}

			public void SetGroup( GroupBase group )
			{
				this.Group = group;
				this.SubGroupCount = group.Groups.Count;
				this.SubGroupIndex = 0;
			}

			/// <summary>
			/// No bounds check; the callers first compare SubGroupIndex with SubGroupCount.
			/// </summary>
			public GroupBase GetCurrentSubGroup()
			{
				return this.Group.Groups[ this.SubGroupIndex ];
			}
		}

		#endregion

		#region Class StatCache

		/// <summary>
		/// One cached statistic for this group, keyed by function, data type, field name and
		/// running level. Result and PreciseResult are computed lazily from the function instance
		/// and memoized until UpToDate is set to false.
		/// </summary>
		private class StatCache
		{
			private StatFunction m_statFunction;
			private System.Type m_dataType;
			private string m_fieldName;
			/// <summary>
			/// Values above -1 mark a running statistic; the group code compares this level with
			/// its own Level to decide whether earlier groups feed in.
			/// </summary>
			private int m_runningStatGroupLevel;
			private Xceed.Grid.Stats.StatFunctionBase m_function;
			private bool m_upToDate;
			private object m_result;
			private bool m_resultCalculated;
			private object m_preciseResult;
			private bool m_preciseResultCalculated;

			#region Constructor

			/// <summary>
			/// Rejects StatFunction.None and null type or field name, since these form the lookup
			/// key that StatCacheList.IndexOf compares.
			/// </summary>
			public StatCache( StatFunction statFunction, System.Type dataType, string fieldName, int runningStatGroupLevel )
			{
				if( statFunction == StatFunction.None )
					throw new System.ArgumentException( "statFunction cannot be StatFunction.None.", "statFunction" );

				if( dataType == null )
					throw new System.ArgumentNullException( "dataType" );

				if( fieldName == null )
					throw new System.ArgumentNullException( "fieldName" );

				m_statFunction = statFunction;
				m_dataType = dataType;
				m_fieldName = fieldName;
				m_runningStatGroupLevel = runningStatGroupLevel;
			}

			#endregion

			#region Public Properties

			public Xceed.Grid.Stats.StatFunctionBase FunctionInstance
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

			public StatFunction StatFunction
			{
				get
				{
					return m_statFunction;
				}
			}

			public System.Type DataType
			{
				get
				{
					return m_dataType;
				}
			}

			public string FieldName
			{
				get
				{
					return m_fieldName;
				}
			}

			public int RunningStatGroupLevel
			{
				get
				{
					return m_runningStatGroupLevel;
				}
			}

			/// <summary>
			/// Setting false also clears both memo flags, so the next Result or PreciseResult read
			/// asks the function again. Setting true leaves the flags alone.
			/// </summary>
			public bool UpToDate
			{
				get
				{
					return m_upToDate;
				}
				set
				{
					m_upToDate = value;

					if( value == false )
					{
						m_resultCalculated = false;
						m_preciseResultCalculated = false;
					}
				}
			}

			/// <summary>
			/// The first read after staleness calls GetResult once; later reads return the stored
			/// value.
			/// </summary>
			public object Result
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

			public object PreciseResult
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

			#endregion

			#region Public Methods

			/// <summary>
			/// Looks up the function class for the enum value through SummaryRow, creates it by
			/// reflection with the data type and the column's data type as constructor arguments,
			/// and hands comparison functions the column's data comparer.
			/// </summary>
			public void CreateFunction( Column column )
			{
				System.Type functionType = SummaryRow.GetStatFunctionType( m_statFunction );
				m_function = ( Xceed.Grid.Stats.StatFunctionBase )Activator.CreateInstance( functionType, new object[] { m_dataType, column.DataType } );

				Xceed.Grid.Stats.IComparisonFunction comparisonFunction = m_function as Xceed.Grid.Stats.IComparisonFunction;

				if( comparisonFunction != null && column != null )
				{
					comparisonFunction.DataComparer = column.DataComparer;
				}
			}

			#endregion
		}

		#endregion

		#region Class StatCacheList

		/// <summary>
		/// Holds the caches of one group. OnValidate rejects anything that is not a StatCache and
		/// any duplicate of an existing key, and the indexer setter always throws.
		/// </summary>
		private class StatCacheList : Xceed.Utils.Collections.ListBase
		{
			public StatCacheList()
			{ }

			/// <summary>
			/// Linear search over the four key parts; string equality is by value. It returns -1
			/// when absent.
			/// </summary>
			public int IndexOf( StatFunction statFunction, System.Type dataType, string fieldName, int runningStatGroupLevel )
			{
				GroupBase.StatCache bufferStatCache = null;
				int count = this.Count;

				for( int i = 0; i < count; i++ )
				{
					bufferStatCache = this[ i ];

					if( ( bufferStatCache.StatFunction == statFunction )
						&& ( bufferStatCache.DataType == dataType )
						&& ( bufferStatCache.FieldName == fieldName )
						&& ( bufferStatCache.RunningStatGroupLevel == runningStatGroupLevel ) )
					{
						return i;
					}
				}

				return -1;
			}

			public int Add( GroupBase.StatCache value )
			{
				return base.ListAdd( value );
			}

			public new GroupBase.StatCache this[ int index ]
			{
				get
				{
					return ( GroupBase.StatCache )base.ListGetItem( index );
				}
				set
				{
					throw new System.NotSupportedException( "The indexer setter is not supported by a StatCacheList object." );
				}
			}

			public new void Clear()
			{
				base.ListClear();
			}

			#region Overridden base methods

			/// <summary>
			/// Runs on additions, so two caches with the same key cannot coexist and IndexOf finds
			/// at most one match.
			/// </summary>
			protected override void OnValidate( object value )
			{
				base.OnValidate( value );

				GroupBase.StatCache statCache = value as GroupBase.StatCache;

				if( statCache == null )
					throw new System.ArgumentException( "Only StatCache types can be added to a StatCacheList.", "value" );

				if( this.IndexOf( statCache.StatFunction, statCache.DataType, statCache.FieldName, statCache.RunningStatGroupLevel ) > -1 )
					throw new System.ArgumentException( "A similar object already exists." );
			}

			#endregion
		}

		#endregion

		#region Private Members

		/// <summary>
		/// The cache list is stored in the property bag under this key, created on first use by
		/// GetStatCacheCreateIfNeeded.
		/// </summary>
		private static readonly object StatCacheListPropertyKey = new object();

		#region GetStatFunctionResult Method

		/// <summary>
		/// Looks the field up in the owning grid's columns. An unknown field returns a marker
		/// string, for example "#Price#" for a field named Price. Otherwise it brings the cache up
		/// to date and returns the memoized result.
		/// </summary>
		internal object GetStatFunctionResult( StatFunction statFunction, System.Type dataType, string fieldName, int runningStatGroupLevel )
		{
			DetailGrid parentDetailGrid = ( this as DetailGrid );

			if( parentDetailGrid == null )
			{
				parentDetailGrid = m_parentGrid;
			}

			if( parentDetailGrid.Columns.IndexOf( fieldName ) < 0 )
				return "#" + fieldName + "#";

			GroupBase.StatCache statCache = this.UpdateStatFunctionResult( statFunction, dataType, fieldName, runningStatGroupLevel );

			if( statCache == null )
				return null;

			return statCache.Result;
		}

		#endregion

		#region GetStatFunctionPreciseResult Method

		/// <summary>
		/// Unlike GetStatFunctionResult, this does not check that the column exists.
		/// UpdateStatFunctionResult uses it to feed prerequisite values.
		/// </summary>
		internal object GetStatFunctionPreciseResult( StatFunction statFunction, System.Type dataType, string fieldName, int runningStatGroupLevel )
		{
			GroupBase.StatCache statCache = this.UpdateStatFunctionResult( statFunction, dataType, fieldName, runningStatGroupLevel );

			if( statCache == null )
				return null;

			return statCache.PreciseResult;
		}

		#endregion

		#region ResetRunningStatFunctions Method

		/// <summary>
		/// Marks stale only running caches whose running level is at or above this group's
		/// hierarchy position. Example: at Level 2, caches with running level 1 or 2 go stale,
		/// while level 3 and non-running (-1) caches keep their values. Nothing happens while Level
		/// is -1 or no cache list exists.
		/// </summary>
		internal void ResetRunningStatFunctions()
		{
			GroupBase.StatCacheList statCacheList = this.GetStatCacheList;

			if( statCacheList == null )
				return;

			foreach( GroupBase.StatCache statCache in statCacheList )
			{
				if( ( this.Level > -1 ) && ( statCache.RunningStatGroupLevel > -1 ) && ( statCache.RunningStatGroupLevel <= this.Level ) )
				{
					statCache.UpToDate = false;
				}
			}
		}

		#endregion

		#region ResetStatFunctionsFromThisGroupOn Method

		/// <summary>
		/// Marks every cache of this group stale. For running caches whose level is at most this
		/// group's Level, it also marks stale the matching caches of later groups at the same
		/// level, first among this group's later siblings and then, while climbing, in the subtrees
		/// of ancestors' later siblings. It invalidates the owning grid once per cache.
		/// </summary>
		internal void ResetStatFunctionsFromThisGroupOn()
		{
			GroupBase.StatCacheList statCacheList = this.GetStatCacheList;

			if( statCacheList == null )
				return;

			foreach( GroupBase.StatCache statCache in statCacheList )
			{
				statCache.UpToDate = false;

				if( ( this.Level > -1 ) && ( statCache.RunningStatGroupLevel > -1 ) && ( statCache.RunningStatGroupLevel <= this.Level ) )
				{
					GroupBase parent = ( this as GroupBase );
					GroupBase parentGroup = this.ParentGroup;

					this.ResetStatFunctionsOfFollowingSameLevelGroups( parentGroup, ( this as GroupBase ), statCache, this.Level );

					// Climbs while the current ancestor is still within the running scope and has
					// a parent. At each step the later siblings of that ancestor are searched down
					// to this group's Level.
					while( ( parent.Level >= statCache.RunningStatGroupLevel ) && ( parentGroup.ParentGroup != null ) )
					{
						parent = parentGroup;
						parentGroup = parent.ParentGroup;
						parent.ResetStatFunctionsOfFollowingSameLevelGroups( parentGroup, parent, statCache, this.Level );
					}
				}

				// Repaints the grid that owns the group, this object when it is a DetailGrid, so
				// displayed statistics are redrawn.
				if( this is DetailGrid )
					( ( DetailGrid )this ).Invalidate();
				else
					m_parentGrid.Invalidate();
			}
		}

		#endregion

		#region UpdateStatFunctionResult Method

		/// <summary>
		/// Returns the cache for the key, recomputing it when stale. The function is created on
		/// first use and reset. Prerequisite precise results are fed in. For running stats within
		/// this level, it is seeded from the previous same-level group's function or fed the
		/// earlier groups' raw values. Finally this group's own values are accumulated and the
		/// cache is marked up to date.
		/// </summary>
		private GroupBase.StatCache UpdateStatFunctionResult( StatFunction statFunction, System.Type dataType, string fieldName, int runningStatGroupLevel )
		{
			GroupBase.StatCache statCache = this.GetStatCacheCreateIfNeeded( statFunction, dataType, fieldName, runningStatGroupLevel );

			if( statCache.UpToDate == false )
			{
				if( statCache.FunctionInstance == null )
				{
					DetailGrid parentDetailGrid = ( this as DetailGrid );

					if( parentDetailGrid == null )
					{
						parentDetailGrid = m_parentGrid;
					}

					statCache.CreateFunction( parentDetailGrid.Columns[ fieldName ] );
				}

				statCache.FunctionInstance.Reset();

				StatFunction[] prerequisiteStatFunctions = statCache.FunctionInstance.PrerequisiteStatFunctions;

				if( ( prerequisiteStatFunctions != null ) && ( prerequisiteStatFunctions.Length > 0 ) )
				{
					object[] prerequisiteValues = new object[ prerequisiteStatFunctions.Length ];

					for( int i = 0; i < prerequisiteStatFunctions.Length; i++ )
					{
						StatFunction prerequisiteStatFunction = prerequisiteStatFunctions[ i ];

						// Each prerequisite is computed through this same group with the same data
						// type, field and running level; only the function differs.
						prerequisiteValues[ i ] = this.GetStatFunctionPreciseResult( prerequisiteStatFunction, dataType, fieldName, runningStatGroupLevel );
					}

					statCache.FunctionInstance.InitPrerequisiteValues( prerequisiteValues );
				}

				// Running seeding applies only when the running level is set and this group is at
				// or below it in the hierarchy.
				if( ( runningStatGroupLevel > -1 ) && ( runningStatGroupLevel <= this.Level ) )
				{
					// Running functions can start from the previous group's accumulated function.
					// Other functions get the raw values of the earlier groups accumulated again.
					if( statCache.FunctionInstance is Xceed.Grid.Stats.RunningStatFunctionBase )
					{
						GroupBase.StatCache statCacheOfPreviousSameLevelGroup = this.GetUpdatedStatOfPreviousSameLevelGroup( statFunction, statCache.DataType, statCache.FieldName, statCache.RunningStatGroupLevel );

						if( statCacheOfPreviousSameLevelGroup != null )
						{
							( ( Xceed.Grid.Stats.RunningStatFunctionBase )statCache.FunctionInstance ).InitRunningStat( statCacheOfPreviousSameLevelGroup.FunctionInstance );
						}
					}
					else
					{
						this.AccumulatePreviousGroupCellValues( statCache );
					}
				}

				// This group's own values are added last, after any running seed.
				this.AccumulateCellValues( statCache.FunctionInstance, fieldName );

				statCache.UpToDate = true;
			}

			return statCache;
		}

		#endregion

		#region AccumulateCellValues Method

		/// <summary>
		/// Feeds the function the column's cell value from every data row under this group. Depth
		/// is measured along the first-child chain. With no sub-groups it reads this group's own
		/// sorted rows. Otherwise an explicit stack walks depth-first and reads the sorted rows of
		/// the groups at the bottom level.
		/// </summary>
		private void AccumulateCellValues( Xceed.Grid.Stats.StatFunctionBase functionInstance, string fieldName )
		{
			DetailGrid parentDetailGrid = ( this as DetailGrid );

			if( parentDetailGrid == null )
			{
				parentDetailGrid = m_parentGrid;
			}

			int numberOfParentGroups = 0;
			int columnIndex = ( parentDetailGrid.Columns[ fieldName ].Index );
			GroupBase group = this;

			// Depth is found by following Groups[0] only, so every branch is taken to have the
			// same number of levels as the first one.
			while( group.Groups.Count > 0 )
			{
				numberOfParentGroups++;
				group = group.Groups[ 0 ];
			}

			// special case.
			// in case there is no groups in this grid, simply iterates the sorted data rows
			if( numberOfParentGroups <= 0 )
			{
				foreach( DataRow row in this.m_sortedDataRows )
				{
					functionInstance.Accumulate( row.Cells[ columnIndex ].Value );
				}
			}
			else
			{
				// Example: this group has sub-groups G1 (leaves L1, L2) and G2 (leaf L3), so the
				// depth is 2. Frame 0 is this group and frame 1 is G1. Frame 1 reads L1 and L2 and
				// pops, frame 0 moves to index 1 and loads G2, L3 is read, and frame 0 reaches 2
				// of 2 and pops, ending at -1.
				GroupBase.GroupIterationInfo[] rowIterationInfos = new GroupBase.GroupIterationInfo[ numberOfParentGroups ];
				GroupBase.GroupIterationInfo currentRowIterationInfo = null;

				int i = 0;
				group = this;

				while( i < numberOfParentGroups )
				{
					rowIterationInfos[ i ] = new GroupBase.GroupIterationInfo( group );
					group = group.Groups[ 0 ];
					i++;
				}

				i = numberOfParentGroups - 1;

				while( i >= 0 )
				{
					currentRowIterationInfo = rowIterationInfos[ i ];

					// last group containing the sorted data rows
					if( i == numberOfParentGroups - 1 )
					{
						// The deepest frame reads all of its sub-groups' rows in one pass, then
						// hands control back to its parent frame.
						while( currentRowIterationInfo.SubGroupIndex < currentRowIterationInfo.SubGroupCount )
						{
							foreach( DataRow dataRow in currentRowIterationInfo.GetCurrentSubGroup().m_sortedDataRows )
							{
								functionInstance.Accumulate( dataRow.Cells[ columnIndex ].Value );
							}

							currentRowIterationInfo.SubGroupIndex++;
						}

						i--;
						if( i >= 0 )
						{
							// Moves the parent frame past the sub-group just finished.
							rowIterationInfos[ i ].SubGroupIndex += 1;
						}
					}
					else if( rowIterationInfos[ i ].SubGroupIndex < rowIterationInfos[ i ].SubGroupCount )
					{
						// The next sub-group of this frame becomes the group of the frame below,
						// resetting that frame's index to 0.
						rowIterationInfos[ i + 1 ].SetGroup( rowIterationInfos[ i ].Group.Groups[ rowIterationInfos[ i ].SubGroupIndex ] );
						i += 1;
					}
					else
					{
						i--;
						if( i >= 0 )
						{
							rowIterationInfos[ i ].SubGroupIndex += 1;
						}
					}
				}
			}
		}

		#endregion

		#region AccumulatePreviousGroupCellValues Method

		/// <summary>
		/// For running stats whose function is not a running type, it climbs to the first ancestor
		/// whose Level is below the running level. It then walks that ancestor's subtree
		/// depth-first in order, feeding in the data rows of bottom-level groups until it reaches
		/// this group, so only rows before this group contribute.
		/// </summary>
		private void AccumulatePreviousGroupCellValues( GroupBase.StatCache statCache )
		{
			DetailGrid parentDetailGrid = ( this as DetailGrid );

			if( parentDetailGrid == null )
			{
				parentDetailGrid = m_parentGrid;
			}

			// Example: with 3 group levels and running level 1 the walk descends 2 levels below
			// the starting ancestor.
			int groupSearchDepth = parentDetailGrid.GroupLevels.Count - statCache.RunningStatGroupLevel;
			GroupBase group = this;

			GroupBase.GroupIterationInfo[] rowIterationInfos = new GroupBase.GroupIterationInfo[ groupSearchDepth ];

			int i = 0;
			int columnIndex = parentDetailGrid.Columns[ statCache.FieldName ].Index;

			// if this Group has a Level greater than or equal to the one defined as starting point, move up the group tree
			// until we reach a group that has the correct Level
			while( group.Level >= statCache.RunningStatGroupLevel )
			{
				group = group.ParentGroup;
			}

			while( i < groupSearchDepth )
			{
				// the parent group to iterate is the current group being processed
				// without a proper starting point, we would enter an infinite loop.
				if( group == this )
					return;

				rowIterationInfos[ i ] = new GroupBase.GroupIterationInfo( group );
				group = group.Groups[ 0 ];
				i++;
			}


			i = groupSearchDepth - 1;
			while( i >= 0 )
			{
				if( i == groupSearchDepth - 1 )
				{
					// parent group to iterate has been found, return after we iterated it
					foreach( Group grp in rowIterationInfos[ i ].Group.Groups )
					{
						// we don't want to iterate our parent group again, something is wrong...
						if( grp == this ) 
							return;

						foreach( DataRow dataRow in grp.m_sortedDataRows )
						{
							statCache.FunctionInstance.Accumulate( dataRow.Cells[ columnIndex ].Value );
						}
					}

					i--;
					if( i >= 0 )
					{
						rowIterationInfos[ i ].SubGroupIndex += 1;
					}
				}
				else if( rowIterationInfos[ i ].SubGroupIndex < rowIterationInfos[ i ].SubGroupCount )
				{
					// After descending, finding this group as the frame's group also ends the
					// walk, since everything before it has been read.
					rowIterationInfos[ i + 1 ].SetGroup( rowIterationInfos[ i ].Group.Groups[ rowIterationInfos[ i ].SubGroupIndex ] );
					i += 1;

					//if we have reached this group already, stop our loop
					if( rowIterationInfos[ i ].Group == this )
						return;
				}
				else
				{
					i--;
					if( i >= 0 )
					{
						rowIterationInfos[ i ].SubGroupIndex += 1;
					}
				}
			}
		}

		#endregion

		#region GetStatCacheList Property

		/// <summary>
		/// Null until a statistic is first requested for this group, which is why the reset methods
		/// return early on null.
		/// </summary>
		private GroupBase.StatCacheList GetStatCacheList
		{
			get
			{
				return GetPropertyValue( GroupBase.StatCacheListPropertyKey ) as GroupBase.StatCacheList;
			}
		}

		#endregion

		#region GetStatCacheCreateIfNeeded Method

		/// <summary>
		/// Creates the cache list on first use, then finds or adds the cache for the key. When a
		/// new running cache applies at this level, the group is registered with the owning grid
		/// through AddGroupToNotifyOfSortChange, once per new key.
		/// </summary>
		private GroupBase.StatCache GetStatCacheCreateIfNeeded( StatFunction statFunction, System.Type dataType, string fieldName, int runningStatGroupLevel )
		{
			GroupBase.StatCacheList statCacheList = this.GetStatCacheList;
			int index;

			if( statCacheList == null )
			{
				statCacheList = new GroupBase.StatCacheList();
				this.SetPropertyValue( GroupBase.StatCacheListPropertyKey, statCacheList );
			}

			index = statCacheList.IndexOf( statFunction, dataType, fieldName, runningStatGroupLevel );

			if( index == -1 )
			{
				index = statCacheList.Add( new GroupBase.StatCache( statFunction, dataType, fieldName, runningStatGroupLevel ) );

				if( ( runningStatGroupLevel > -1 ) && ( runningStatGroupLevel <= this.Level ) )
				{
					DetailGrid parentDetailGrid = ( this as DetailGrid );

					if( parentDetailGrid == null )
					{
						parentDetailGrid = m_parentGrid;
					}

					parentDetailGrid.AddGroupToNotifyOfSortChange( this as Group );
				}
			}

			// index is either the existing position or the value returned by Add, so it names the
			// requested cache.
			return statCacheList[ index ];
		}

		#endregion

		#region GetPreviousSameLevelGroup Method

		/// <summary>
		/// Climbs while the current group is first in its containing list and its parent's level is
		/// still within the running scope, then steps to the previous sibling and descends through
		/// last sub-groups back to this group's Level. Example: running level 0, and this Level 1
		/// group is the first child of the second Level 0 group; the climb stops at that Level 0
		/// group and descends into the last child of the first Level 0 group. It returns null when
		/// no earlier group exists in scope.
		/// </summary>
		private GroupBase GetPreviousSameLevelGroup( int runningStatGroupLevel )
		{
			GroupBase iteratedGroupBase = this;

			while( ( iteratedGroupBase.Level - 1 >= runningStatGroupLevel )
				&& ( iteratedGroupBase.ContainingList.IndexOf( iteratedGroupBase ) == 0 ) )
			{
				iteratedGroupBase = iteratedGroupBase.ParentGroup;
			}

			int groupIndex = iteratedGroupBase.ContainingList.IndexOf( iteratedGroupBase );

			if( groupIndex != 0 )
			{
				iteratedGroupBase = iteratedGroupBase.ContainingList[ groupIndex - 1 ] as Group;

				while( iteratedGroupBase.Level != this.Level )
				{
					iteratedGroupBase = iteratedGroupBase.Groups[ iteratedGroupBase.Groups.Count - 1 ];
				}

				return iteratedGroupBase;
			}

			return null;
		}

		#endregion

		#region GetNextSameLevelGroup Method

		/// <summary>
		/// Mirror of GetPreviousSameLevelGroup: climbs while last in the containing list, steps to
		/// the next sibling, and descends through first sub-groups to this group's Level, or
		/// returns null.
		/// </summary>
		private GroupBase GetNextSameLevelGroup( int runningStatGroupLevel )
		{
			GroupBase iteratedGroupBase = this;

			while( ( iteratedGroupBase.Level - 1 >= runningStatGroupLevel )
				&& ( iteratedGroupBase.ContainingList.IndexOf( iteratedGroupBase ) == iteratedGroupBase.ContainingList.Count - 1 ) )
			{
				iteratedGroupBase = iteratedGroupBase.ParentGroup;
			}

			int groupIndex = iteratedGroupBase.ContainingList.IndexOf( iteratedGroupBase );

			if( groupIndex < iteratedGroupBase.ContainingList.Count - 1 )
			{
				iteratedGroupBase = iteratedGroupBase.ContainingList[ groupIndex + 1 ] as Group;

				while( iteratedGroupBase.Level != this.Level )
				{
					iteratedGroupBase = iteratedGroupBase.Groups[ 0 ];
				}

				return iteratedGroupBase;
			}

			return null;
		}

		#endregion

		#region GetUpdatedStatOfPreviousSameLevelGroup Method

		/// <summary>
		/// Returns the previous same-level group's cache, brought up to date. When it is stale, the
		/// method walks backward to the earliest consecutive stale group, updates forward from
		/// there, and finishes with the immediate predecessor. Each UpdateStatFunctionResult itself
		/// asks for its predecessor's cache, so updating oldest first means each call finds its
		/// predecessor already current.
		/// </summary>
		private GroupBase.StatCache GetUpdatedStatOfPreviousSameLevelGroup( StatFunction statFunction, System.Type dataType, string fieldName, int runningStatGroupLevel )
		{
			GroupBase previousSameLevelGroup = this.GetPreviousSameLevelGroup( runningStatGroupLevel );
			GroupBase.StatCache statCacheOfPreviousSameLevelGroup = null;

			if( previousSameLevelGroup != null )
			{
				statCacheOfPreviousSameLevelGroup = previousSameLevelGroup.GetStatCacheCreateIfNeeded( statFunction, dataType, fieldName, runningStatGroupLevel );

				if( statCacheOfPreviousSameLevelGroup.UpToDate == false )
				{
					GroupBase firstGroupToUpdate = previousSameLevelGroup;
					GroupBase lastGroupToUpdate = previousSameLevelGroup;

					//look for the first group to update
					while( !statCacheOfPreviousSameLevelGroup.UpToDate && previousSameLevelGroup != null )
					{
						firstGroupToUpdate = previousSameLevelGroup;
						previousSameLevelGroup = previousSameLevelGroup.GetPreviousSameLevelGroup( runningStatGroupLevel );
						if( previousSameLevelGroup != null )
						{
							statCacheOfPreviousSameLevelGroup = previousSameLevelGroup.GetStatCacheCreateIfNeeded( statFunction, dataType, fieldName, runningStatGroupLevel );
						}
					}

					previousSameLevelGroup = firstGroupToUpdate;

					//Update the out of date groups
					while( previousSameLevelGroup != lastGroupToUpdate )
					{
						previousSameLevelGroup.UpdateStatFunctionResult( statFunction, dataType, fieldName, runningStatGroupLevel );
						previousSameLevelGroup = previousSameLevelGroup.GetNextSameLevelGroup( runningStatGroupLevel );
					}

					//Update the group from which we are requesting the value
					statCacheOfPreviousSameLevelGroup = lastGroupToUpdate.UpdateStatFunctionResult( statFunction, dataType, fieldName, runningStatGroupLevel );
				}
			}

			return statCacheOfPreviousSameLevelGroup;
		}

		#endregion

		#region ResetStatFunctionsOfFollowingSameLevelGroups Method

		/// <summary>
		/// For the children of parentGroup after startingGroup (all of them when startingGroup is
		/// null), marks the matching cache stale in children at downToLevel and recurses into
		/// shallower children. It only touches caches that already exist; none are created.
		/// </summary>
		private void ResetStatFunctionsOfFollowingSameLevelGroups( GroupBase parentGroup, GroupBase startingGroup, GroupBase.StatCache statCache, int downToLevel )
		{
			GroupBase iteratedGroup = null;
			int parentGroupCount = parentGroup.Groups.Count;

			// The start index comes from the starting group's position in its containing list, so
			// the scan begins at the sibling right after it.
			for( int i = ( startingGroup == null ) ? 0 : startingGroup.ContainingList.IndexOf( startingGroup ) + 1; i < parentGroupCount; i++ )
			{
				iteratedGroup = parentGroup.Groups[ i ];

				if( iteratedGroup.Level == downToLevel )
				{
					GroupBase.StatCacheList iteratedGroupStatCacheList = iteratedGroup.GetStatCacheList;

					if( iteratedGroupStatCacheList != null )
					{
						int itStatCacheIndex = iteratedGroupStatCacheList.IndexOf( statCache.StatFunction, statCache.DataType, statCache.FieldName, statCache.RunningStatGroupLevel );

						if( itStatCacheIndex > -1 )
						{
							iteratedGroupStatCacheList[ itStatCacheIndex ].UpToDate = false;
						}
					}
				}
				else if( iteratedGroup.Level < downToLevel )
				{
					// Inside a shallower child every sub-group is later in order, so the recursion
					// starts from index 0.
					iteratedGroup.ResetStatFunctionsOfFollowingSameLevelGroups( iteratedGroup, null, statCache, downToLevel );
				}
			}
		}

		#endregion

		#endregion
	}
}
