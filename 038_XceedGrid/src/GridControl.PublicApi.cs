/*
 * Holds the grid control's public surface. Most members forward to the root grid (m_rootGrid), the
 * paint manager, the scroll manager or the print manager, so this code mainly guards against
 * disposal and keeps refreshes in step. Each event stores its handlers in the control's Events
 * list under a static key, and the matching On method raises it through RaiseEvent with that same
 * key. Feature gates ask Licenser unless m_fullyUnlock is set. Changes to grip location, font,
 * size and system colors all end in UpdateRectangles, which drops the cached row height and
 * invalidates so the next paint recomputes the layout.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Security.Permissions;
using System.Windows.Forms;
using Xceed.UI;
using Xceed.Grid.Collections;
using Xceed.Grid.Reporting;

namespace Xceed.Grid
{
	public partial class GridControl : ThemedControl, ISupportInitialize, ICellEditor, ICloneable
	{
		#region Events

		#region SelectedValue Property

		/// <summary>
		/// Hidden from the property grid and from designer code; reads and writes go straight to
		/// the root grid.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public object SelectedValue
		{
			get
			{
				return m_rootGrid.SelectedValue;
			}
			set
			{
				m_rootGrid.SelectedValue = value;
			}
		}

		#endregion

		#region SelectedValueChanged Event

		[Description( "Raised when the value of the SelectedValue property is changed." )]
		[Category( "Property Changed" )]
		public event EventHandler SelectedValueChanged
		{
			// Handlers are kept in the inherited Events list under SelectedValueChangedEventKey,
			// so OnSelectedValueChanged must use that same key for them to be found.
			add
			{
				base.Events.AddHandler( GridControl.SelectedValueChangedEventKey, value );
			}

			remove
			{
				base.Events.RemoveHandler( GridControl.SelectedValueChangedEventKey, value );
			}
		}

		/// <summary>
		/// Only raises the event; any change detection is left to the caller.
		/// </summary>
		protected internal virtual void OnSelectedValueChanged( EventArgs e )
		{
			this.RaiseEvent( GridControl.SelectedValueChangedEventKey, e );
		}

		#endregion


		#endregion Events

		#region GripLocationProperty

		[Description( "The location of the resizing grip when the grid is dock-filled on a form." )]
		[Category( "Appearance" )]
		[ApplyToDesigner( true )]
		public GripLocation GripLocation
		{
			get
			{
				// Stored in the sparse Properties bag; an entry that was never set reads as null
				// and maps to GripLocation.None.
				object value = this.GetPropertyValue( GripLocationPropertyKey );
				if( value != null )
				{
					return ( GripLocation )value;
				}

				return GripLocation.None;
			}

			set
			{
				// None is not stored. It is routed to ResetGripLocation, which removes the entry
				// so IsPropertyDefined turns false and ShouldSerializeGripLocation stops writing
				// it to designer code.
				if( value == GripLocation.None )
				{
					// resets the value, to allow default behaviors to chip in.
					this.ResetGripLocation();
					return;
				}

				// Every non-None assignment stores the value, rebuilds the region and rectangles,
				// and raises GripLocationChanged, even if the value is the same as before.
				this.Properties[GripLocationPropertyKey] = value;

				this.UpdateRegion( value );
				this.UpdateRectangles();
				this.OnGripLocationChanged( EventArgs.Empty );
			}
		}

		internal Rectangle GripRectangle
		{
			get
			{
				// Read from the same property bag as the grip location; Rectangle.Empty when no
				// rectangle has been stored.
				object value = this.GetPropertyValue( GripRectanglePropertyKey );
				if( value != null )
				{
					return ( Rectangle )value;
				}

				return Rectangle.Empty;
			}
		}

		public void ResetGripLocation()
		{
			// Acts only when a value is defined, so resetting twice in a row raises
			// GripLocationChanged once.
			if( this.IsPropertyDefined( GripLocationPropertyKey ) == true )
			{
				this.RemovePropertyValue( GripLocationPropertyKey );
				// Passes None explicitly, because the entry was just removed and the region must
				// be rebuilt for the no-grip case.
				this.UpdateRegion( GripLocation.None );
				this.UpdateRectangles();
				this.OnGripLocationChanged( EventArgs.Empty );
			}
		}

		internal bool ShouldSerializeGripLocation()
		{
			// Designer serialization hook: the property is written only while an explicit value
			// sits in the property bag.
			return ( this.IsPropertyDefined( GripLocationPropertyKey ) );
		}

		#region GripLocationChanged Event

		[Description( "Raised when the value of the GripLocation property is changed." )]
		[Category( "Property Changed" )]
		public event EventHandler GripLocationChanged
		{
			add
			{
				this.Events.AddHandler( GripLocationChangedEventKey, value );
			}

			remove
			{
				this.Events.RemoveHandler( GripLocationChangedEventKey, value );
			}
		}

		protected virtual void OnGripLocationChanged( EventArgs e )
		{
			this.RaiseEvent( GridControl.GripLocationChangedEventKey, e );
		}

		#endregion

		#endregion

		#region DisplayRectangleProperty

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public override Rectangle DisplayRectangle
		{
			get
			{
				// While disposing, or before the paint manager exists, this falls back to the full
				// client area instead of the grid's painted client rectangle.
				if( this.IsDisposed || this.Disposing || m_paintManager == null )
					return this.ClientRectangle;

				return m_paintManager.GetGridClientRectangle();
			}
		}

		#endregion

		#region RightToLeftProperty

		/// <summary>
		/// Overridden only to hide the property from the designer, the editor and the property
		/// grid; get and set behave as in the base class.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public override RightToLeft RightToLeft
		{
			get
			{
				return base.RightToLeft;
			}
			set
			{
				base.RightToLeft = value;
			}
		}

		#endregion

		#region ReportStyle Property

		[Description( "The report style of the grid." )]
		[Category( "Appearance" )]
		[TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public GridControlReportStyle ReportStyle
		{
			get
			{
				// The control has no report style of its own; it exposes the root grid's style
				// object, and the Content serialization setting makes the designer serialize its
				// members rather than replace it.
				return m_rootGrid.ReportStyle;
			}
		}

		[Browsable( false )]
		public bool IsReportStyleDefined
		{
			get
			{
				return m_rootGrid.IsReportStyleDefined;
			}
		}

		public void ResetReportStyle()
		{
			m_rootGrid.ResetReportStyle();
		}

		/// <summary>
		/// Hidden from the code editor, and callable or inheritable only by code signed with the
		/// key given in the permission attributes.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[StrongNameIdentityPermission( SecurityAction.LinkDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		[StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		public GridElementReportStyle GetReportStyleCore()
		{
			return m_rootGrid.GetReportStyleCore();
		}

		internal GridElementReportStyle CreateReportStyle()
		{
			// Builds a new instance on every call; it is not cached here.
			return new GridControlReportStyle();
		}

		#endregion

		#region ReportSettings Property

		[Browsable( false )]
		public ReportSettings ReportSettings
		{
			get
			{
				// Returns the stored settings object as is; there is no setter.
				return m_reportSettings;
			}
		}

		#endregion

		#region CellEditorManagerReplacement Property

		[Browsable( false )]
		public Xceed.Grid.Collections.CellEditorManagerDictionary CellEditorManagerMapping
		{
			get
			{
				// Exposes the root grid's dictionary itself, so changes made through it act on the
				// root grid.
				return m_rootGrid.CellEditorManagerMapping;
			}
		}

		#endregion

		#region CellViewerManagerMapping Property

		[Browsable( false )]
		public Xceed.Grid.Collections.CellViewerManagerDictionary CellViewerManagerMapping
		{
			get
			{
				return m_rootGrid.CellViewerManagerMapping;
			}
		}

		#endregion

		#region Theme and UIStyle Properties
		[EditorBrowsable( EditorBrowsableState.Never )]
		[StrongNameIdentityPermission( SecurityAction.LinkDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		[StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		public override void AdjustToSystemColors()
		{
			// Recomputes rectangles before the base class applies the new colors, so cached row
			// heights are cleared first.
			this.UpdateRectangles();

			base.AdjustToSystemColors();
		}

		[Description( "Indicates the appearance of the grid." )]
		[Category( "Appearance" )]
		[ApplyToDesigner( true )]
		public new UIStyle UIStyle
		{
			get
			{
				return base.UIStyle;
			}
			set
			{
				base.UIStyle = value;
			}
		}

		public new void ResetUIStyle()
		{
			base.ResetUIStyle();
		}

		private bool ShouldSerializeUIStyle()
		{
			// The base class keeps its serialization check private, so it is found by reflection
			// on ThemedControl and invoked on this instance.
			System.Reflection.MethodInfo shouldSerializeUIStyle = typeof( ThemedControl ).GetMethod( "ShouldSerializeUIStyle",
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance );
			if( shouldSerializeUIStyle != null )
			{
				return ( bool )( shouldSerializeUIStyle.Invoke( this, null ) );
			}

			// If the base method cannot be found, the style is always serialized rather than risk
			// losing it.
			return true;
		}

		protected override AccessibleObject CreateAccessibilityInstance()
		{
			// Without the accessibility feature the stock accessible object from the base class is
			// used instead of the grid-specific one.
			if( ! this.AllowAccessibility )
			{
				return base.CreateAccessibilityInstance();
			}
			else
			{
				return new GridControlAccessibleObject( this );
			}
		}

		#endregion

		#region ICloneable Members

		public virtual object Clone()
		{
			// Cloning goes through the copy constructor, so whatever that constructor copies
			// decides how deep the clone is.
			return new GridControl( this );
		}

		#endregion

		#region Licensing methods
		internal void VerifyLicense()
		{
			// When m_fullyUnlock is set the check is skipped; otherwise Licenser performs it.
			if( m_fullyUnlock == true )
				return;

			Licenser.VerifyLicense();
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		[StrongNameIdentityPermission( SecurityAction.LinkDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		[StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		public void VerifyLicense( FeatureID featureID )
		{
			// Same short-circuit as the parameterless overload, but Licenser checks the given
			// feature only.
			if( m_fullyUnlock == true )
				return;

			Licenser.VerifyLicense( featureID );
		}

		internal bool IsLicenseValid()
		{
			// Each gate below follows one pattern: true when m_fullyUnlock is set, otherwise
			// whatever Licenser answers for that feature.
			if( m_fullyUnlock == true )
				return true;

			return Licenser.IsLicenseValid();
		}

		internal bool AllowErrorDescription
		{
			get
			{
				if( m_fullyUnlock == true )
					return true;

				return Licenser.AllowErrorDescription;
			}
		}

		internal bool AllowShowUnlikedColumns
		{
			get
			{
				if( m_fullyUnlock == true )
					return true;

				return Licenser.AllowShowUnlikedColumns;
			}
		}

		internal bool AllowSingleClickEdit
		{
			get
			{
				if( m_fullyUnlock == true )
					return true;

				return Licenser.AllowSingleClickEdit;
			}
		}

		private bool AllowAccessibility
		{
			get
			{
				if( m_fullyUnlock == true )
					return true;

				return Licenser.AllowAccessibility;
			}
		}

		private bool AllowMasterDetail
		{
			get
			{
				if( m_fullyUnlock == true )
					return true;

				return Licenser.AllowMasterDetail;
			}
		}


		private bool AllowUIStyle
		{
			get
			{
				if( m_fullyUnlock == true )
					return true;

				return Licenser.AllowUIStyle;
			}
		}

		internal bool AllowCellEditorManager
		{
			get
			{
				if( m_fullyUnlock == true )
					return true;

				return Licenser.AllowCellEditorManager;
			}
		}

		internal bool AllowCellViewerManager
		{
			get
			{
				if( m_fullyUnlock == true )
					return true;

				return Licenser.AllowCellViewerManager;
			}
		}

		internal bool AllowCellEditorDisplayConditions
		{
			get
			{
				if( m_fullyUnlock == true )
					return true;

				return Licenser.AllowCellEditorDisplayConditions;
			}
		}


		internal bool AllowFixedColumn
		{
			get
			{
				if( m_fullyUnlock == true )
					return true;

				return Licenser.AllowFixedColumn;
			}
		}

		internal bool AllowCellsVirtualization
		{
			get
			{
				if( m_fullyUnlock == true )
					return true;

				return Licenser.AllowCellsVirtualization;
			}
		}

		#endregion

		#region Public methods

		public void SetDataBinding( object dataSource, string dataMember )
		{
			// Binding is handled by the root grid; the DataBindingChanged event describes this
			// call as one of its triggers.
			m_rootGrid.SetDataBinding( dataSource, dataMember );
		}

		public void UpdateGrouping()
		{
			// this will explictly update the data rows in the this grid at the correct level
			m_rootGrid.UpdateGrouping();
		}

		public void UpdateDetailGrids()
		{
			// this will explictly update the detail grids mapped to data rows in the this grid
			m_rootGrid.UpdateDetailGrids();
		}

		public void Clear()
		{
			// Forwards to the root grid; the effect of clearing is decided there.
			m_rootGrid.Clear();
		}

		public void Scroll( ScrollDirection direction )
		{
			// Scrolling is delegated to the scroll manager, so the current cell is not moved here.
			m_scrollManager.Scroll( direction );
		}

		public void MoveCurrentColumn( HorizontalDirection horizontalDirection )
		{
			// Maps each direction onto one column-navigation helper; a value not listed here does
			// nothing.
			switch( horizontalDirection )
			{
				case HorizontalDirection.Leftmost:
					this.MoveToFirstColumn();
					break;

				case HorizontalDirection.Rightmost:
					this.MoveToLastColumn();
					break;

				case HorizontalDirection.PageLeft:
					this.MoveToPreviousColumnSidePage();
					break;

				case HorizontalDirection.PageRight:
					this.MoveToNextColumnSidePage();
					break;

				case HorizontalDirection.Left:
					this.MoveToPreviousColumn();
					break;

				case HorizontalDirection.Right:
					this.MoveToNextColumn();
					break;
			}
		}

		public void MoveCurrentCell( HorizontalDirection horizontalDirection )
		{
			// Same mapping as MoveCurrentColumn, but onto the cell-level helpers.
			switch( horizontalDirection )
			{
				case HorizontalDirection.Leftmost:
					this.MoveToFirstCell();
					break;

				case HorizontalDirection.Rightmost:
					this.MoveToLastCell();
					break;

				case HorizontalDirection.PageLeft:
					this.MoveToPreviousCellSidePage();
					break;

				case HorizontalDirection.PageRight:
					this.MoveToNextCellSidePage();
					break;

				case HorizontalDirection.Left:
					this.MoveToPreviousCell();
					break;

				case HorizontalDirection.Right:
					this.MoveToNextCell();
					break;
			}
		}

		public void MoveCurrentRow( VerticalDirection verticalDirection )
		{
			// Defaults to the current section, which every vertical direction accepts.
			this.MoveCurrentRow( verticalDirection, GridSection.Current );
		}

		public void MoveCurrentRow( VerticalDirection verticalDirection, GridSection gridSection )
		{
			// Top and Bottom accept any section, since they jump to the first or last row of it;
			// the relative moves below throw unless the section is Current.
			switch( verticalDirection )
			{
				case VerticalDirection.Top:
					this.MoveToFirstRow( gridSection );
					break;

				case VerticalDirection.Bottom:
					this.MoveToLastRow( gridSection );
					break;

				case VerticalDirection.PageUp:
					if( gridSection != GridSection.Current )
						throw new InvalidOperationException( "An attempt was made to move the current row into an invalid grid section. The current row can only be moved a page up within the current section." );

					this.MoveToPreviousPage();
					break;

				case VerticalDirection.PageDown:
					if( gridSection != GridSection.Current )
						throw new InvalidOperationException( "An attempt was made to move the current row into an invalid grid section. The current row can only be moved a page down within the current section." );

					this.MoveToNextPage();
					break;

				case VerticalDirection.Up:
					if( gridSection != GridSection.Current )
						throw new InvalidOperationException( "An attempt was made to move the current row into an invalid grid section. The current row can only be moved one row up within the current section." );

					this.MoveToPreviousRow();
					break;

				case VerticalDirection.Down:
					if( gridSection != GridSection.Current )
						throw new InvalidOperationException( "An attempt was made to move the current row into an invalid grid section. The current row can only be moved one row down within the current section." );

					this.MoveToNextRow();
					break;
			}
		}

		public VisualGridElement GetVisualGridElementAtPoint( Point point )
		{
			// Returns null instead of throwing while the control is being disposed or has no paint
			// manager.
			if( this.IsDisposed || this.Disposing || m_paintManager == null )
				return null;

			return m_paintManager.GetVisualGridElementAtPoint( point );
		}

		public VisualGridElement GetVisualGridElementAtPoint( int x, int y )
		{
			// Unlike the Point overload, this one checks only whether the paint manager is null.
			if( m_paintManager == null )
				return null;

			return m_paintManager.GetVisualGridElementAtPoint( x, y );
		}

		public virtual void ResetStyle()
		{
			// Resets the root grid's styles first, then the control's own border style.
			m_rootGrid.ResetStyle();
			this.ResetBorderStyle();
		}

		public void ApplyStyleSheet( StyleSheet styleSheet )
		{
			// A null sheet throws at once, before any part of the style is applied.
			if( styleSheet == null )
				throw new ArgumentNullException( "styleSheet" );

			// The order is grid-level style, then the row selector pane when one exists, then the
			// root grid's elements.
			styleSheet.Grid.Apply( this );

			if( this.RowSelectorPane != null )
			{
				styleSheet.RowSelectorPane.Apply( this.RowSelectorPane );
			}

			m_rootGrid.ApplyStyleSheet( styleSheet );
		}

		public void UpdateRectangles()
		{
			// Might be null if we are in the process of disposing the grid
			if( m_paintManager == null )
				return;

			// The cached row height must be cleared before invalidating, otherwise the next paint
			// would use the old height.
			m_paintManager.ClearCachedRowHeight();
			m_paintManager.Invalidate();
		}

		public void Print()
		{
			// The flag picks direct printing (false) or the preview (true).
			m_printManager.PrintGrid( false );
		}

		public void PrintPreview()
		{
			m_printManager.PrintGrid( true );
		}
		#endregion Public methods

		#region public methods

		/// <summary>
		/// Gets a read-only sorted list of DataRow for immediate or child data.
		/// </summary>
		/// <param name="recursive">Return sorted DataRows in child GridLevel</param>
		/// <returns>A read-only sorted list of DataRow for immediate or child data.</returns>
		public ReadOnlyDataRowList GetSortedDataRows( bool recursive )
		{
			// Forwards to the root grid; recursive also takes in sorted rows from child grid
			// levels.
			return m_rootGrid.GetSortedDataRows( recursive );
		}
		#endregion

		#region Events

		#region AddingDataRow Event

		[Description( "Raised when a new data row is about to be added to the grid." )]
		[Category( "Data" )]
		public event AddingDataRowEventHandler AddingDataRow
		{
			add
			{
				// Each event below uses the same pattern: the add and remove accessors and the
				// matching On method share one static key.
				this.Events.AddHandler( GridControl.AddingDataRowEventKey, value );
			}

			remove
			{
				this.Events.RemoveHandler( GridControl.AddingDataRowEventKey, value );
			}
		}

		#endregion

		#region ColumnAdded Event

		[Description( "Raised when a column is added to the grid." )]
		[Category( "Data" )]
		public event ColumnAddedEventHandler ColumnAdded
		{
			add
			{
				this.Events.AddHandler( GridControl.ColumnAddedEventKey, value );
			}

			remove
			{
				this.Events.RemoveHandler( GridControl.ColumnAddedEventKey, value );
			}
		}

		#endregion

		#region ColumnRemoved Event

		[Description( "Raised when a column is removed from the grid." )]
		[Category( "Data" )]
		public event ColumnRemovedEventHandler ColumnRemoved
		{
			add
			{
				this.Events.AddHandler( GridControl.ColumnRemovedEventKey, value );
			}

			remove
			{
				this.Events.RemoveHandler( GridControl.ColumnRemovedEventKey, value );
			}
		}

		#endregion

		#region QueryGroupKeys Event

		[Description( "Raised after a data row has been built in order to group it." )]
		[Category( "Data" )]
		public event QueryGroupKeysEventHandler QueryGroupKeys
		{
			add
			{
				this.Events.AddHandler( GridControl.QueryGroupKeysEventKey, value );
			}

			remove
			{
				this.Events.RemoveHandler( GridControl.QueryGroupKeysEventKey, value );
			}
		}

		#endregion

		#region Sorted Event

		[Description( "Raised when the grid has been sorted." )]
		[Category( "Data" )]
		public event EventHandler Sorted
		{
			add
			{
				this.Events.AddHandler( GridControl.SortedEventKey, value );
			}

			remove
			{
				this.Events.RemoveHandler( GridControl.SortedEventKey, value );
			}
		}

		/// <summary>
		/// Only raises the event; the sort itself happens elsewhere.
		/// </summary>
		protected internal virtual void OnSorted( EventArgs e )
		{
			this.RaiseEvent( GridControl.SortedEventKey, e );
		}

		#endregion

		#region DataRowsChanged Event

		[Description( "Raised when modifications are made to the content of a cell in a data row and when a data row is added or removed from the grid." )]
		[Category( "Data" )]
		public event EventHandler DataRowsChanged
		{
			add
			{
				this.Events.AddHandler( GridControl.DataRowsChangedEventKey, value );
			}

			remove
			{
				this.Events.RemoveHandler( GridControl.DataRowsChangedEventKey, value );
			}
		}

		protected internal virtual void OnDataRowsChanged( EventArgs e )
		{
			this.RaiseEvent( GridControl.DataRowsChangedEventKey, e );
		}

		#endregion

		#region GroupingUpdated Event

		[Description( "Raised when the data rows in the grid have been grouped." )]
		[Category( "Data" )]
		public event EventHandler GroupingUpdated
		{
			add
			{
				this.Events.AddHandler( GridControl.GroupingUpdatedEventKey, value );
			}

			remove
			{
				this.Events.RemoveHandler( GridControl.GroupingUpdatedEventKey, value );
			}
		}

		protected internal virtual void OnGroupingUpdated( EventArgs e )
		{
			this.RaiseEvent( GridControl.GroupingUpdatedEventKey, e );
		}

		#endregion

		#region InitializingNewDataRow event

		/// <summary>
		/// The description says this event is raised only from DataRowList.AddNew, so rows added by
		/// other means will not trigger it.
		/// </summary>
		[Description( "Raised only by the DataRowList.AddNew method to initialize the default values of cells in the data row." )]
		[Category( "Data" )]
		public event InitializingNewDataRowEventHandler InitializingNewDataRow
		{
			add
			{
				this.Events.AddHandler( GridControl.InitializingNewDataRowEventKey, value );
			}
			
			remove
			{
				this.Events.RemoveHandler( GridControl.InitializingNewDataRowEventKey, value );
			}
		}

		protected internal virtual void OnInitializingNewDataRow( InitializingNewDataRowEventArgs e )
		{
			this.RaiseEvent( GridControl.InitializingNewDataRowEventKey, e );
		}

		#endregion

		#region DataBindingChanged Event

		[Description( "Raised when the values of the DataSource or DataMember properties are changed, or when the SetDataBinding method is called." )]
		[Category( "Data" )]
		public event EventHandler DataBindingChanged
		{
			add
			{
				this.Events.AddHandler( GridControl.DataBindingChangedEventKey, value );
			}

			remove
			{
				this.Events.RemoveHandler( GridControl.DataBindingChangedEventKey, value );
			}
		}

		protected internal virtual void OnDataBindingChanged( EventArgs e )
		{
			this.RaiseEvent( GridControl.DataBindingChangedEventKey, e );
		}

		#endregion

		#region InitializingDetailGrid Event

		[Description( "Raised for each DataRow about to be added to the grid to initialize its detail grid(s)." )]
		[Category( "Data" )]
		public event InitializingDetailGridEventHandler InitializingDetailGrid
		{
			add
			{
				this.Events.AddHandler( GridControl.InitializingDetailGridEventKey, value );
			}

			remove
			{
				this.Events.RemoveHandler( GridControl.InitializingDetailGridEventKey, value );
			}
		}

		protected internal virtual void OnInitializingDetailGrid( InitializingDetailGridEventArgs e )
		{
			this.RaiseEvent( GridControl.InitializingDetailGridEventKey, e );
		}

		#endregion

		#region GroupAdded Event

		[Description( "Raised when a new group is added to the grid." )]
		[Category( "Data" )]
		public event GroupAddedEventHandler GroupAdded
		{
			add
			{
				this.Events.AddHandler( GridControl.GroupAddedEventKey, value );
			}

			remove
			{
				this.Events.RemoveHandler( GridControl.GroupAddedEventKey, value );
			}
		}

		protected internal virtual void OnGroupAdded( GroupAddedEventArgs e )
		{
			this.RaiseEvent( GridControl.GroupAddedEventKey, e );
		}

		#endregion
		#endregion Events

		#region ISupportInitialize

		[Browsable( false )]
		public bool InBatchInitialization
		{
			get
			{
				// Reports true when there is no root grid, for example after Dispose has cleared
				// it, so callers treat the grid as not ready.
				if( m_rootGrid == null )
					return true;

				return m_rootGrid.InBatchInitialization;
			}
		}

		public virtual void BeginInit()
		{
			// Both calls are ignored when the root grid is gone; otherwise they bracket a batch of
			// changes on the root grid.
			if( m_rootGrid != null )
				m_rootGrid.BeginInit();
		}

		public virtual void EndInit()
		{
			if( m_rootGrid != null )
				m_rootGrid.EndInit();
		}

		#endregion

		#region Protected methods
		protected override Size DefaultSize
		{
			get
			{
				// A fixed default size in pixels: 296 wide and 250 high.
				return new Size( 296, 250 );
			}
		}

		protected internal virtual void PaintFocusRectangle( VisualGridElement gridElement, Graphics graphics, Rectangle displayRectangle, Color backColor, Color foreColor, bool printing )
		{
			// Only the graphics, rectangle and colors are used; the element and printing flag are
			// there for overrides. Note the colors go to ControlPaint as foreColor then backColor.
			ControlPaint.DrawFocusRectangle( graphics, displayRectangle, foreColor, backColor );
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// A reentrant Dispose(true) returns early and does not reach base.Dispose.
					if( m_disposing )
						return;

					m_disposing = true;

					// make sure we stop any auto scrolling
					this.EndAutoScroll();

					if( m_parents != null )
					{
						this.ReleaseParentEventSubscription();

						m_parents = null;
					}

					if( m_rootGrid != null )
					{
						// The editor message filter usage is released together with the root grid,
						// once for each grid disposed.
						EditorMessageFilter.RemoveUsage();

						m_rootGrid.Dispose();
						m_rootGrid = null;
					}

					if( m_blinkingElement != null )
					{
						// Only the first element is treated as a Timer and disposed; the list is
						// then dropped as a whole.
						if( m_blinkingElement.Count > 0 )
						{
							//We only keep one usage of the timer here
							( ( Timer )( m_blinkingElement[ 0 ] ) ).Dispose();
						}
						m_blinkingElement = null;
					}

					if( m_scrollManager != null )
					{
						m_scrollManager.Dispose();
						m_scrollManager = null;
					}
				}

				// Runs for both disposing and finalizing calls, unless the reentrancy check above
				// returned first.
				base.Dispose( disposing );
			}
			finally
			{
				// Clears the flag whether Dispose finished or threw.
				m_disposing = false;
			}
		}

		protected override void OnParentChanged( EventArgs e )
		{
			// Re-evaluates the parent chain before the base class raises ParentChanged.
			this.ParentsChanged();

			base.OnParentChanged( e );
		}

		protected override void OnFontChanged( EventArgs e )
		{
			//The Font is used to calculate the rowHeight so UpdateCachedRowHeight needs to be called here!!!
			base.OnFontChanged( e );
			// Runs after the base handler, so the new Font is already in effect when the row
			// height is recomputed.
			this.UpdateRectangles();
		}

		protected override void OnResize( EventArgs e )
		{
			// The clipping region depends on the control's size, so it is rebuilt on every resize,
			// even before the root grid exists.
			this.UpdateRegion( this.GripLocation );

			// Rectangles and scroll-bar positions are refreshed only once the root grid exists.
			if( m_rootGrid != null )
			{
				this.UpdateRectangles();
				m_scrollManager.SetScrollBarsPosition();
			}

			base.OnResize( e );
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			// The theme is read once and cached for the length of one paint pass; the finally
			// block clears it even when painting throws.
			m_cachedTheme = this.Theme;

			try
			{
				// The grid is painted first; the editors are refreshed afterwards with the same
				// Graphics, and base.OnPaint runs last.
				m_paintManager.PaintGrid( e );

				// Ask every CellEditorManager to refresh their editors
				if( m_rootGrid != null )
				{
					CellEditorManagerCore cellEditorManagerCore = m_rootGrid.CellEditorManagerCore;

					if( cellEditorManagerCore != null )
						cellEditorManagerCore.RefreshEditors( e.Graphics );
				}
			}
			finally
			{
				m_cachedTheme = null;
			}

			base.OnPaint( e );
		}

		protected internal virtual void OnAddingDataRow( AddingDataRowEventArgs e )
		{
			this.RaiseEvent( GridControl.AddingDataRowEventKey, e );
		}

		protected internal virtual void OnColumnAdded( ColumnAddedEventArgs e )
		{
			this.RaiseEvent( GridControl.ColumnAddedEventKey, e );
		}

		protected internal virtual void OnColumnRemoved( ColumnRemovedEventArgs e )
		{
			this.RaiseEvent( GridControl.ColumnRemovedEventKey, e );
		}	

		protected internal virtual void OnQueryGroupKeys(QueryGroupKeysEventArgs e)
		{
			this.RaiseEvent( GridControl.QueryGroupKeysEventKey, e );
		}

		protected override void OnBindingContextChanged( EventArgs e )
		{
			// A nonzero counter means the binding context is being read, so only the base handler
			// runs and no rows are reloaded.
			if( m_readingBindingContext != 0 )
			{
				base.OnBindingContextChanged( e );
				return;
			}

			// A nested call during the loop below only flags a redo. The outer call repeats its
			// pass, so a change arriving mid-reload is handled once the current pass ends.
			if( m_inBindingContextChanged == true )
			{
				// Tells the end of the method that we are not done changing the DataSource object "at ring zero"
				m_redoBindingContextChanged = true;

				base.OnBindingContextChanged( e );
				return;
			}

			// Example: the first pass reloads rows, and during it a nested call sets the redo
			// flag; the loop clears the flag, checks again, and stops once a pass finishes with no
			// nested change.
			m_inBindingContextChanged = true;
			try
			{
				do
				{
					m_redoBindingContextChanged = false;
					// Rows are read again only when the data manager reports that the binding
					// context change affects it.
					if( m_rootGrid.DataManager.ChangingBindingContext() == true )
					{
						m_rootGrid.DataManager.ReadDataRows();
					}
				}
				while( m_redoBindingContextChanged == true );
			}
			finally
			{
				// Cleared in finally so a throw during reload doesn't leave later calls stuck on
				// the nested path.
				m_inBindingContextChanged = false;
			}

			base.OnBindingContextChanged( e );
		}

		protected override void OnNotifyMessage( Message m )
		{
			// Down messages only record which button was pressed. Up and double-click messages set
			// a click count of 1 or 2, and only those produce stored mouse arguments.
			int clickCount = 0;
			MouseButtons buttonId = MouseButtons.None;

			switch( m.Msg )
			{
			case 0x0201:	// WM_LBUTTONDOWN
				this.m_lastMouseButtonDown = MouseButtons.Left;
				break;
			case 0x0202:	// WM_LBUTTONUP
				clickCount = 1;
				buttonId = MouseButtons.Left;
				break;
			case 0x0203:	// WM_LBUTTONDBLCLK
				clickCount = 2;
				buttonId = MouseButtons.Left;
				break;
			case 0x0204:	// WM_RBUTTONDOWN
				this.m_lastMouseButtonDown = MouseButtons.Right;
				break;
			case 0x0205:	// WM_RBUTTONUP
				clickCount = 1;
				buttonId = MouseButtons.Right;
				break;
			case 0x0206:	// WM_RBUTTONDBLCLK
				clickCount = 2;
				buttonId = MouseButtons.Right;
				break;
			case 0x0207:	// WM_MBUTTONDOWN
				this.m_lastMouseButtonDown = MouseButtons.Middle;
				break;
			case 0x0208:	// WM_MBUTTONUP
				clickCount = 1;
				buttonId = MouseButtons.Middle;
				break;
			case 0x0209:	// WM_MBUTTONDBLCLK
				clickCount = 2;
				buttonId = MouseButtons.Middle;
				break;
			case 0x020B:	// WM_XBUTTONDOWN
				// Bit 0x20 of WParam picks XButton1 when set, otherwise XButton2.
				if( ( ( long ) m.WParam & 0x00000020 ) != 0 )
					this.m_lastMouseButtonDown = MouseButtons.XButton1;
				else
					this.m_lastMouseButtonDown = MouseButtons.XButton2;
				break;
			case 0x020C:	// WM_XBUTTONUP
				clickCount = 1;
				// The X-button up message takes its button from the last recorded down message,
				// not from WParam.
				buttonId = this.m_lastMouseButtonDown;
				break;
			case 0x020D:	// WM_XBUTTONDBLCLK
				clickCount = 2;
				if( ( ( long ) m.WParam & 0x00000020 ) != 0 )
					buttonId = MouseButtons.XButton1;
				else
					buttonId = MouseButtons.XButton2;
				break;

			}

			if( clickCount != 0 )
			{
				// The low 16 bits give x and the upper 16 bits give y; for example an LParam of
				// 0x00640032 gives x = 50 and y = 100.
				int lParam = ( int )( long ) m.LParam;
				this.SetMouseClickEventArgs( new MouseEventArgs( buttonId, clickCount, lParam & 0xFFFF, lParam >> 16, 0 ) );
			}
		}

		protected override void OnControlRemoved( ControlEventArgs e )
		{
			// When a child control is added, dispose or removed from the main form,
			// we must ask a focus update in the form so that the ActiveControl background
			// gets repainted.
			if( this.Disposing || this.IsDisposed == true )
			{
				base.OnControlRemoved( e );
				return;
			}

			// Objective is to give the form the focus on this control.
			// The control editor could be on a child control of this form
			// or any parent of this form.
			Form form = this.FindForm();
			if( form != null )
			{
				// If the active child control is the one being removed, we need to move the focus.
				Control activeControl = form.ActiveControl;

				//Here we couldn't just call .Select since the grid may not pass the CanFocus and CanSelect test.
				//The test in the Select method will change the ActiveControl to something that isn't expected.
				if( this.CanSelect && this.CanFocus )
				{
					while( activeControl != null )
					{
						if( activeControl == e.Control )
						{
							// Validation is turned off while the grid takes focus and then
							// restored, so focus can move without validating the control being
							// removed.
							bool causesValidation = this.CausesValidation;
							this.CausesValidation = false;

							this.Select();
							this.Focus();

							this.CausesValidation = causesValidation;
							break;
						}

						activeControl = activeControl.Parent;
					}
				}
			}

			base.OnControlRemoved( e );
		}

		protected override void OnGotFocus( EventArgs e )
		{
			//at the very next odd idle time after the goal control got focus, we 
			//move back the focus
			if( m_rootGrid != null && m_rootGrid.CellEditorManagerCore.FocusedEditor != null )
			{
				// Removing before adding keeps a single subscription; removing a handler that was
				// not attached has no effect.
				Application.Idle -= new EventHandler( this.IdleResetFocusOnEditor );
				Application.Idle += new EventHandler( this.IdleResetFocusOnEditor );
			}

			base.OnGotFocus( e );
		}

		#endregion
	}
}
