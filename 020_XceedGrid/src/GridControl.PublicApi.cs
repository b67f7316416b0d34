/*
 * Exposes the grid control's public surface, mostly by forwarding to the root grid (m_rootGrid)
 * and to the paint, scroll and print managers held in fields of this class. Events keep their
 * handlers in the component's Events list, each under its own key. The protected On... methods
 * raise them through RaiseEvent, and other grid code calls those methods. Optional features are
 * gated by Allow... properties that return true when m_fullyUnlock is set and otherwise ask
 * Licenser. Control overrides keep layout, focus, mouse-click data and binding-context reads in
 * step with the collaborators, and Dispose tears them down and leaves m_rootGrid and
 * m_scrollManager null.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;
using Xceed.Grid.Reporting;
using Xceed.Grid.Viewers;
using Xceed.UI;
using Xceed.Validation;

namespace Xceed.Grid
{
    public partial class GridControl : ThemedControl, System.ComponentModel.ISupportInitialize, ICellEditor, System.ICloneable
    {
        /// <summary>
        /// Key used by the StrongNameIdentityPermission attributes below: with LinkDemand and
        /// InheritanceDemand, callers of those members and subclasses overriding them must carry a
        /// strong name signed with this key.
        /// </summary>
        private const string StrongNamePublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2";

        #region Properties

        /// <summary>
        /// A pure pass-through to the root grid in both directions. It is hidden from the property
        /// grid and never serialized by the designer, so the value only exists at run time.
        /// </summary>
        [Browsable( false ),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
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

        #region Events

        /// <summary>
        /// Handlers are stored in the component's Events list under SelectedValueChangedEventKey
        /// rather than in a field, so an event with no subscribers takes no storage;
        /// OnSelectedValueChanged raises them.
        /// </summary>
        [Category( "Property Changed" ),
        Description( "Raised when the value of the SelectedValue property is changed." )]
        public event EventHandler SelectedValueChanged
        {
            add
            {
                this.Events.AddHandler( SelectedValueChangedEventKey, value );
            }
            remove
            {
                this.Events.RemoveHandler( SelectedValueChangedEventKey, value );
            }
        }

        /// <summary>
        /// Protected internal so other grid classes can raise the event. An override that does not
        /// call this base version suppresses SelectedValueChanged.
        /// </summary>
        protected internal virtual void OnSelectedValueChanged( EventArgs e )
        {
            this.RaiseEvent( SelectedValueChangedEventKey, e );
        }
        #endregion

        /// <summary>
        /// Stored in the sparse property bag. A missing entry reads as GripLocation.None, so None
        /// is the default and the setter never stores it.
        /// </summary>
        [Description( "The location of the resizing grip when the grid is dock-filled on a form." )]
        [Category( "Appearance" )]
        [ApplyToDesigner( true )]
        public GripLocation GripLocation
        {
            get
            {
                object locationObj = this.GetPropertyValue( GripLocationPropertyKey );

                if( locationObj != null )
                    return ( GripLocation )locationObj;

                return GripLocation.None;
            }
            set
            {
                // Assigning None is treated as a reset: the stored entry is removed and the region
                // recomputed. If nothing was stored, ResetGripLocation does nothing and no change
                // event fires.
                if( value == GripLocation.None )
                {
                    this.ResetGripLocation();
                    return;
                }
                // Any other value is stored, then the region and cached rectangles are refreshed
                // before listeners are told, so GripLocationChanged handlers see the new layout.
                // Assigning the same non-None value twice raises the event twice.
                this.Properties[ GripLocationPropertyKey ] = value;

                this.UpdateRegion( value );
                this.UpdateRectangles();

                this.OnGripLocationChanged( EventArgs.Empty );
            }
        }

        /// <summary>
        /// Read-only here. The value comes from whatever stores GripRectanglePropertyKey in the
        /// property bag and is Rectangle.Empty until then.
        /// </summary>
        internal System.Drawing.Rectangle GripRectangle
        {
            get
            {
                object rect = this.GetPropertyValue( GripRectanglePropertyKey );

                if( rect != null )
                    return ( System.Drawing.Rectangle )rect;

                return System.Drawing.Rectangle.Empty;
            }
        }

        /// <summary>
        /// Does nothing unless a location was stored. Otherwise it mirrors the setter with None:
        /// going from a stored grip to none removes the entry, recomputes region and rectangles,
        /// and raises GripLocationChanged once.
        /// </summary>
        public void ResetGripLocation()
        {
            if( this.IsPropertyDefined( GripLocationPropertyKey ) )
            {
                this.RemovePropertyValue( GripLocationPropertyKey );

                this.UpdateRegion( GripLocation.None );
                this.UpdateRectangles();

                this.OnGripLocationChanged( EventArgs.Empty );
            }
        }

        /// <summary>
        /// Designer serialization hook: the property is written only when a value is stored, which
        /// by the setter means a location other than None.
        /// </summary>
        internal bool ShouldSerializeGripLocation()
        {
            return this.IsPropertyDefined( GripLocationPropertyKey );
        }

        #region Events

        [Description( "Raised when the value of the GripLocation property is changed." ),
        Category( "Property Changed" )]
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

        /// <summary>
        /// Raise point for GripLocationChanged, called by the setter and by ResetGripLocation after
        /// the layout has been updated.
        /// </summary>
        protected virtual void OnGripLocationChanged( EventArgs e )
        {
            this.RaiseEvent( GripLocationChangedEventKey, e );
        }
        #endregion

        #region DisplayRectangle Property

        /// <summary>
        /// Reports the area the paint manager computes for grid content. While disposing, or before
        /// a paint manager exists, it falls back to the full ClientRectangle so layout code never
        /// reaches a null manager.
        /// </summary>
        [Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public override System.Drawing.Rectangle DisplayRectangle
        {
            get
            {
                if( this.IsDisposed || this.Disposing )
                    return this.ClientRectangle;

                if( m_paintManager == null )
                    return this.ClientRectangle;

                return m_paintManager.GetGridClientRectangle();
            }
        }
        #endregion

        #region RightToLeft Property

        /// <summary>
        /// Overridden only to hide the property from the property grid, serialization and
        /// IntelliSense; the get and set behave as the base Control's.
        /// </summary>
        [Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), EditorBrowsable( EditorBrowsableState.Never )]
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

        /// <summary>
        /// Serialized as content, so the designer writes the style's own properties instead of
        /// replacing the object. The instance belongs to the root grid, and there is no setter.
        /// </summary>
        [Description( "The report style of the grid." ),
        Category( "Appearance" ),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
        TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
        public Xceed.Grid.Reporting.GridControlReportStyle ReportStyle
        {
            get
            {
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

        /// <summary>
        /// Delegates the reset to the root grid, which also owns the flag read by
        /// IsReportStyleDefined.
        /// </summary>
        public void ResetReportStyle()
        {
            m_rootGrid.ResetReportStyle();
        }

        /// <summary>
        /// Hidden from IntelliSense and restricted by the strong-name demands above; returns
        /// whatever style object the root grid reports.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never ), StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.LinkDemand, PublicKey = StrongNamePublicKey )]
        [StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = StrongNamePublicKey )]
        public GridElementReportStyle GetReportStyleCore()
        {
            return m_rootGrid.GetReportStyleCore();
        }

        /// <summary>
        /// Factory that returns a new GridControlReportStyle on each call without reading or
        /// changing the root grid's current style.
        /// </summary>
        internal GridElementReportStyle CreateReportStyle()
        {
            return new GridControlReportStyle();
        }

        #region ReportSettings Property

        /// <summary>
        /// Returns the object held in m_reportSettings. There is no setter, so callers change the
        /// settings in place.
        /// </summary>
        [Browsable( false )]
        public Xceed.Grid.Reporting.ReportSettings ReportSettings
        {
            get
            {
                return m_reportSettings;
            }
        }
        #endregion ReportSettings Property

        #region CellEditorManagerMapping Property

        /// <summary>
        /// Exposes the root grid's editor-manager dictionary; this control adds no setter or state
        /// of its own.
        /// </summary>
        [Browsable( false )]
        public CellEditorManagerDictionary CellEditorManagerMapping
        {
            get
            {
                return m_rootGrid.CellEditorManagerMapping;
            }
        }
        #endregion CellEditorManagerMapping Property

        #region CellViewerManagerMapping Property

        [Browsable( false )]
        public CellViewerManagerDictionary CellViewerManagerMapping
        {
            get
            {
                return m_rootGrid.CellViewerManagerMapping;
            }
        }
        #endregion CellViewerManagerMapping Property

        #region UIStyle Property
        /// <summary>
        /// Clears cached row heights and invalidates before the base themed control adjusts its
        /// colors, so the next paint recomputes sizes under the new colors.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never ), StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.LinkDemand, PublicKey = StrongNamePublicKey )]
        [StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = StrongNamePublicKey )]
        public override void AdjustToSystemColors()
        {
            this.UpdateRectangles();

            base.AdjustToSystemColors();
        }

        /// <summary>
        /// Redeclared only to attach designer attributes; get and set go straight to ThemedControl.
        /// </summary>
        [Description( "Indicates the appearance of the grid." ),
        Category( "Appearance" ),
        ApplyToDesigner( true )]
        public UIStyle UIStyle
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

        /// <summary>
        /// The new modifier hides the base ResetUIStyle so the designer finds a public reset beside
        /// this redeclared property; it only calls the base method.
        /// </summary>
        public new void ResetUIStyle()
        {
            base.ResetUIStyle();
        }

        /// <summary>
        /// Asks ThemedControl's non-public instance method of the same name through reflection. If
        /// that method is not found, it returns true, so the UIStyle value is written rather than
        /// dropped.
        /// </summary>
        private bool ShouldSerializeUIStyle()
        {
            System.Reflection.MethodInfo shouldSerializeUIStyle = typeof( ThemedControl ).GetMethod( "ShouldSerializeUIStyle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance );

            if( shouldSerializeUIStyle == null )
                return true;

            return ( bool )shouldSerializeUIStyle.Invoke( this, null );
        }
        #endregion

        /// <summary>
        /// When accessibility is allowed, returns a grid-specific GridControlAccessibleObject;
        /// otherwise returns the default Control accessible object.
        /// </summary>
        protected override System.Windows.Forms.AccessibleObject CreateAccessibilityInstance()
        {
            if( !this.AllowAccessibility )
                return base.CreateAccessibilityInstance();

            return new GridControlAccessibleObject( this );
        }

        /// <summary>
        /// Delegates to the GridControl constructor that takes this instance, where the copying is
        /// decided. It is virtual so derived grids can return their own type.
        /// </summary>
        public virtual object Clone()
        {
            return new GridControl( this );
        }

        /// <summary>
        /// With m_fullyUnlock set, returns at once. Otherwise Licenser.VerifyLicense decides, and
        /// any exception it raises reaches the caller.
        /// </summary>
        internal void VerifyLicense()
        {
            if( m_fullyUnlock )
                return;

            Licenser.VerifyLicense();
        }

        /// <summary>
        /// Same short-circuit as the parameterless overload, applied to a single feature and
        /// restricted by the strong-name demands.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never ), StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.LinkDemand, PublicKey = StrongNamePublicKey )]
        [StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = StrongNamePublicKey )]
        public void VerifyLicense( FeatureID featureID )
        {
            if( m_fullyUnlock )
                return;

            Licenser.VerifyLicense( featureID );
        }

        #region Internal Features Access

        /// <summary>
        /// Returns true outright when m_fullyUnlock is set, so Licenser is not consulted.
        /// </summary>
        internal bool IsLicenseValid()
        {
            if( m_fullyUnlock )
                return true;

            return Licenser.IsLicenseValid();
        }

        /// <summary>
        /// Each Allow... property below follows the same rule: true whenever m_fullyUnlock is set,
        /// otherwise the matching Licenser flag, read again on every access.
        /// </summary>
        internal bool AllowErrorDescription
        {
            get
            {
                if( m_fullyUnlock )
                    return true;

                return Licenser.AllowErrorDescription;
            }
        }

        internal bool AllowShowUnlikedColumns
        {
            get
            {
                if( m_fullyUnlock )
                    return true;

                return Licenser.AllowShowUnlikedColumns;
            }
        }

        internal bool AllowSingleClickEdit
        {
            get
            {
                if( m_fullyUnlock )
                    return true;

                return Licenser.AllowSingleClickEdit;
            }
        }

        /// <summary>
        /// Read by CreateAccessibilityInstance when the accessible object is built.
        /// </summary>
        private bool AllowAccessibility
        {
            get
            {
                if( m_fullyUnlock )
                    return true;

                return Licenser.AllowAccessibility;
            }
        }

        private bool AllowMasterDetail
        {
            get
            {
                if( m_fullyUnlock )
                    return true;

                return Licenser.AllowMasterDetail;
            }
        }

        private bool AllowUIStyle
        {
            get
            {
                if( m_fullyUnlock )
                    return true;

                return Licenser.AllowUIStyle;
            }
        }

        internal bool AllowCellEditorManager
        {
            get
            {
                if( m_fullyUnlock )
                    return true;

                return Licenser.AllowCellEditorManager;
            }
        }

        internal bool AllowCellViewerManager
        {
            get
            {
                if( m_fullyUnlock )
                    return true;

                return Licenser.AllowCellViewerManager;
            }
        }

        internal bool AllowCellEditorDisplayConditions
        {
            get
            {
                if( m_fullyUnlock )
                    return true;

                return Licenser.AllowCellEditorDisplayConditions;
            }
        }

        internal bool AllowFixedColumn
        {
            get
            {
                if( m_fullyUnlock )
                    return true;

                return Licenser.AllowFixedColumn;
            }
        }

        internal bool AllowCellsVirtualization
        {
            get
            {
                if( m_fullyUnlock )
                    return true;

                return Licenser.AllowCellsVirtualization;
            }
        }

        #endregion

        #region Main Public API

        /// <summary>
        /// Both values go to the root grid in a single call; this control keeps no binding state of
        /// its own.
        /// </summary>
        public void SetDataBinding( object dataSource, string dataMember )
        {
            m_rootGrid.SetDataBinding( dataSource, dataMember );
        }

        public void UpdateGrouping()
        {
            m_rootGrid.UpdateGrouping();
        }

        public void UpdateDetailGrids()
        {
            m_rootGrid.UpdateDetailGrids();
        }

        /// <summary>
        /// Delegates entirely to the root grid. Settings kept in this control's property bag, such
        /// as GripLocation, are not touched.
        /// </summary>
        public void Clear()
        {
            m_rootGrid.Clear();
        }

        /// <summary>
        /// Scrolling goes through the scroll manager, not the root grid.
        /// </summary>
        public void Scroll( ScrollDirection direction )
        {
            m_scrollManager.Scroll( direction );
        }

        /// <summary>
        /// Maps each HorizontalDirection to one column-level MoveTo... helper. Any value outside
        /// the six listed cases matches no branch, and nothing moves.
        /// </summary>
        public void MoveCurrentColumn( HorizontalDirection horizontalDirection )
        {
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

        /// <summary>
        /// Same mapping as MoveCurrentColumn but with cell-level helpers; for example, PageRight
        /// calls MoveToNextCellSidePage.
        /// </summary>
        public void MoveCurrentCell( HorizontalDirection horizontalDirection )
        {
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

        /// <summary>
        /// Shortcut that keeps the move within GridSection.Current, the only section that every
        /// direction accepts.
        /// </summary>
        public void MoveCurrentRow( VerticalDirection verticalDirection )
        {
            this.MoveCurrentRow( verticalDirection, GridSection.Current );
        }

        /// <summary>
        /// Only Top and Bottom pass gridSection on. Page and single-row moves require
        /// GridSection.Current, so a call such as (Down, another section) throws
        /// InvalidOperationException before anything moves.
        /// </summary>
        public void MoveCurrentRow( VerticalDirection verticalDirection, GridSection gridSection )
        {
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

        /// <summary>
        /// Hit-tests through the paint manager. Returns null during or after disposal and when no
        /// paint manager exists, so callers must handle null.
        /// </summary>
        public VisualGridElement GetVisualGridElementAtPoint( System.Drawing.Point point )
        {
            if( this.IsDisposed || this.Disposing )
                return null;

            if( m_paintManager == null )
                return null;

            return m_paintManager.GetVisualGridElementAtPoint( point );
        }

        /// <summary>
        /// Coordinate overload; before hit-testing it checks only for a missing paint manager.
        /// </summary>
        public VisualGridElement GetVisualGridElementAtPoint( int x, int y )
        {
            if( m_paintManager == null )
                return null;

            return m_paintManager.GetVisualGridElementAtPoint( x, y );
        }

        public virtual void ResetStyle()
        {
            m_rootGrid.ResetStyle();

            // Making sure the BorderStyle is also resetted.
            this.ResetBorderStyle();
        }

        /// <summary>
        /// A null sheet is rejected before anything changes. The order is fixed: the sheet's Grid
        /// part on this control, then its RowSelectorPane part when this control has a row selector
        /// pane, then the remainder through the root grid.
        /// </summary>
        public void ApplyStyleSheet( StyleSheet styleSheet )
        {
            if( styleSheet == null )
                throw new ArgumentNullException( "styleSheet" );

            styleSheet.Grid.Apply( this );

            //RowSelector
            if( this.RowSelectorPane != null )
                styleSheet.RowSelectorPane.Apply( this.RowSelectorPane );

            m_rootGrid.ApplyStyleSheet( styleSheet );
        }

        /// <summary>
        /// Layout refresh used after font, color, grip and size changes. Cached row heights are
        /// discarded and the paint manager invalidated, so sizes are recomputed on the next paint.
        /// Before a paint manager exists, it does nothing.
        /// </summary>
        public void UpdateRectangles()
        {
            if( m_paintManager == null )
                return;

            m_paintManager.ClearCachedRowHeight();

            m_paintManager.Invalidate();
        }

        /// <summary>
        /// The flag passed to PrintGrid selects the mode: false prints directly here, and
        /// PrintPreview passes true.
        /// </summary>
        public void Print()
        {
            m_printManager.PrintGrid( false );
        }

        public void PrintPreview()
        {
            m_printManager.PrintGrid( true );
        }

        /// <summary>
        /// The recursive flag is passed unchanged to the root grid, which decides how far the
        /// returned list reaches.
        /// </summary>
        public ReadOnlyDataRowList GetSortedDataRows( bool recursive )
        {
            return m_rootGrid.GetSortedDataRows( recursive );
        }

        #endregion // Main Public API

        #region Events

        /// <summary>
        /// Every event in this region keeps its handlers in Events under its own key. The matching
        /// protected On... method further down raises the event.
        /// </summary>
        [Description( "Raised when a new data row is about to be added to the grid." ),
        Category( "Data" )]
        public event AddingDataRowEventHandler AddingDataRow
        {
            add
            {
                this.Events.AddHandler( AddingDataRowEventKey, value );
            }
            remove
            {
                this.Events.RemoveHandler( AddingDataRowEventKey, value );
            }
        }

        [Description( "Raised when a column is added to the grid." ),
        Category( "Data" )]
        public event ColumnAddedEventHandler ColumnAdded
        {
            add
            {
                this.Events.AddHandler( ColumnAddedEventKey, value );
            }
            remove
            {
                this.Events.RemoveHandler( ColumnAddedEventKey, value );
            }
        }

        [Description( "Raised when a column is removed from the grid." ),
        Category( "Data" )]
        public event ColumnRemovedEventHandler ColumnRemoved
        {
            add
            {
                this.Events.AddHandler( ColumnRemovedEventKey, value );
            }
            remove
            {
                this.Events.RemoveHandler( ColumnRemovedEventKey, value );
            }
        }

        [Description( "Raised after a data row has been built in order to group it." ),
        Category( "Data" )]
        public event QueryGroupKeysEventHandler QueryGroupKeys
        {
            add
            {
                this.Events.AddHandler( QueryGroupKeysEventKey, value );
            }
            remove
            {
                this.Events.RemoveHandler( QueryGroupKeysEventKey, value );
            }
        }

        [Description( "Raised when the grid has been sorted." ),
        Category( "Data" )]
        public event EventHandler Sorted
        {
            add
            {
                this.Events.AddHandler( SortedEventKey, value );
            }
            remove
            {
                this.Events.RemoveHandler( SortedEventKey, value );
            }
        }

        [Description( "Raised when modifications are made to the content of a cell in a data row and when a data row is added or removed from the grid." ),
        Category( "Data" )]
        public event EventHandler DataRowsChanged
        {
            add
            {
                this.Events.AddHandler( DataRowsChangedEventKey, value );
            }
            remove
            {
                this.Events.RemoveHandler( DataRowsChangedEventKey, value );
            }
        }

        [Description( "Raised when the data rows in the grid have been grouped." ),
        Category( "Data" )]
        public event EventHandler GroupingUpdated
        {
            add
            {
                this.Events.AddHandler( GroupingUpdatedEventKey, value );
            }
            remove
            {
                this.Events.RemoveHandler( GroupingUpdatedEventKey, value );
            }
        }

        [Description( "Raised only by the DataRowList.AddNew method to initialize the default values of cells in the data row." ),
        Category( "Data" )]
        public event InitializingNewDataRowEventHandler InitializingNewDataRow
        {
            add
            {
                this.Events.AddHandler( InitializingNewDataRowEventKey, value );
            }
            remove
            {
                this.Events.RemoveHandler( InitializingNewDataRowEventKey, value );
            }
        }

        [Description( "Raised when the values of the DataSource or DataMember properties are changed, or when the SetDataBinding method is called." ),
        Category( "Data" )]
        public event EventHandler DataBindingChanged
        {
            add
            {
                this.Events.AddHandler( DataBindingChangedEventKey, value );
            }
            remove
            {
                this.Events.RemoveHandler( DataBindingChangedEventKey, value );
            }
        }

        [Description( "Raised for each DataRow about to be added to the grid to initialize its detail grid(s)." ),
        Category( "Data" )]
        public event InitializingDetailGridEventHandler InitializingDetailGrid
        {
            add
            {
                this.Events.AddHandler( InitializingDetailGridEventKey, value );
            }
            remove
            {
                this.Events.RemoveHandler( InitializingDetailGridEventKey, value );
            }
        }

        [Description( "Raised when a new group is added to the grid." ),
        Category( "Data" )]
        public event GroupAddedEventHandler GroupAdded
        {
            add
            {
                this.Events.AddHandler( GroupAddedEventKey, value );
            }
            remove
            {
                this.Events.RemoveHandler( GroupAddedEventKey, value );
            }
        }
        #endregion // Events

        #region Main ISupportInitialize Implementation

        /// <summary>
        /// Reports true when the root grid is missing, which includes the time after Dispose has
        /// cleared m_rootGrid.
        /// </summary>
        [Browsable( false )]
        public bool InBatchInitialization
        {
            get
            {
                if( m_rootGrid == null )
                    return true;

                return m_rootGrid.InBatchInitialization;
            }
        }

        /// <summary>
        /// ISupportInitialize entry point. Both BeginInit and EndInit forward to the root grid and
        /// do nothing once it is gone, so a call after Dispose has no effect.
        /// </summary>
        public virtual void BeginInit()
        {
            if( m_rootGrid != null )
                m_rootGrid.BeginInit();
        }

        public virtual void EndInit()
        {
            if( m_rootGrid != null )
                m_rootGrid.EndInit();
        }

        #endregion

        // the default size
        protected override Size DefaultSize
        {
            get
            {
                return new Size( 296, 250 );
            }
        }

        #region OnPaint
        /// <summary>
        /// Draws the default focus cue through ControlPaint with the element's fore and back
        /// colors. It is virtual so subclasses can paint another cue.
        /// </summary>
        protected internal virtual void PaintFocusRectangle( VisualGridElement gridElement, System.Drawing.Graphics graphics, System.Drawing.Rectangle displayRectangle, System.Drawing.Color backColor, System.Drawing.Color foreColor, bool printing )
        {
            System.Windows.Forms.ControlPaint.DrawFocusRectangle( graphics, displayRectangle, foreColor, backColor );
        }
        #endregion OnPaint

        #region OnDispose
        /// <summary>
        /// m_disposing blocks re-entry, so a nested Dispose(true) during teardown returns at once.
        /// Parts are released in order: auto-scroll stopped, parent subscriptions dropped, then the
        /// root grid with its editor filter usage, the blink timer and the scroll manager. Each
        /// field is set to null afterwards.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            try
            {
                if( disposing )
                {
                    if( m_disposing )
                        return;

                    m_disposing = true;

                    this.EndAutoScroll();

                    if( m_parents != null )
                    {
                        this.ReleaseParentEventSubscription();

                        m_parents = null;
                    }

                    if( m_rootGrid != null )
                    {
                        // RemoveUsage runs together with disposing the root grid, so it happens
                        // once for each control that still had a root grid.
                        EditorMessageFilter.RemoveUsage();

                        m_rootGrid.Dispose();
                        m_rootGrid = null;
                    }

                    //Clear the blinking element
                    if( m_blinkingElement != null )
                    {
                        // m_blinkingElement holds a Timer in slot 0; an empty list has no timer to
                        // dispose.
                        if( m_blinkingElement.Count > 0 )
                            ( ( Timer )m_blinkingElement[ 0 ] ).Dispose();

                        m_blinkingElement = null;
                    }

                    if( m_scrollManager != null )
                    {
                        m_scrollManager.Dispose();
                        m_scrollManager = null;
                    }
                }
                // base.Dispose runs for both values of disposing; the managed teardown above runs
                // only when disposing is true.
                base.Dispose( disposing );
            }
            finally
            {
                // Cleared in finally so the flag does not stay set when a step above throws.
                m_disposing = false;
            }
        }
        #endregion OnDispose

        #region OnParentChanged
        /// <summary>
        /// ParentsChanged runs first, then the base raises ParentChanged. Dispose later drops these
        /// parent subscriptions through ReleaseParentEventSubscription.
        /// </summary>
        protected override void OnParentChanged( EventArgs e )
        {
            this.ParentsChanged();

            base.OnParentChanged( e );
        }
        #endregion OnParentChanged

        #region OnFontChanged
        /// <summary>
        /// Row heights depend on the font, so cached rectangles are cleared after the base has
        /// applied the change and raised FontChanged.
        /// </summary>
        protected override void OnFontChanged( EventArgs e )
        {
            base.OnFontChanged( e );

            this.UpdateRectangles();
        }
        #endregion OnFontChanged

        #region General Public API Event Handlers

        /// <summary>
        /// The raise methods in this region are protected internal and virtual. Grid code calls
        /// them, and an override that does not call the base stops the event.
        /// </summary>
        protected internal virtual void OnSorted( EventArgs e )
        {
            this.RaiseEvent( SortedEventKey, e );
        }

        protected internal virtual void OnDataRowsChanged( EventArgs e )
        {
            this.RaiseEvent( DataRowsChangedEventKey, e );
        }

        protected internal virtual void OnGroupingUpdated( EventArgs e )
        {
            this.RaiseEvent( GroupingUpdatedEventKey, e );
        }

        protected internal virtual void OnInitializingNewDataRow( InitializingNewDataRowEventArgs e )
        {
            this.RaiseEvent( InitializingNewDataRowEventKey, e );
        }

        protected internal virtual void OnDataBindingChanged( EventArgs e )
        {
            this.RaiseEvent( DataBindingChangedEventKey, e );
        }

        protected internal virtual void OnInitializingDetailGrid( InitializingDetailGridEventArgs e )
        {
            this.RaiseEvent( InitializingDetailGridEventKey, e );
        }

        protected internal virtual void OnGroupAdded( GroupAddedEventArgs e )
        {
            this.RaiseEvent( GroupAddedEventKey, e );
        }
        #endregion

        #region OnResize
        /// <summary>
        /// Runs even after Dispose has cleared m_rootGrid; in that case the rectangle and
        /// scroll-bar updates are skipped. The base call comes last, so Resize handlers see the
        /// refreshed layout.
        /// </summary>
        protected override void OnResize( EventArgs e )
        {
            // Update the region -- minimize GDI resource consumption per grid
            // only when needed.
            this.UpdateRegion( this.GripLocation );

            if( m_rootGrid != null )
            {
                this.UpdateRectangles();
                m_scrollManager.SetScrollBarsPosition();
            }

            base.OnResize( e );
        }
        #endregion

        #region OnPaint
        protected override void OnPaint( PaintEventArgs e )
        {
            // m_cachedTheme holds the current Theme only while this paint runs. The finally block
            // clears it even if painting throws.
            m_cachedTheme = this.Theme;

            try
            {
                // Cell editors are refreshed after the grid is painted, using the same Graphics,
                // so they are drawn over the grid's painting.
                m_paintManager.PaintGrid( e );

                // Refresh the cells with editor
                if( m_rootGrid != null )
                {
                    CellEditorManagerCore cedm = m_rootGrid.CellEditorManagerCore;

                    if( cedm != null )
                        cedm.RefreshEditors( e.Graphics );
                }
            }
            finally
            {
                m_cachedTheme = null;
            }

            // The base call comes after all grid painting, so Paint event handlers draw on top.
            base.OnPaint( e );
        }
        #endregion OnPaint

        #region Main Public API Event Handlers

        protected internal virtual void OnAddingDataRow( AddingDataRowEventArgs e )
        {
            this.RaiseEvent( AddingDataRowEventKey, e );
        }

        protected internal virtual void OnColumnAdded( ColumnAddedEventArgs e )
        {
            this.RaiseEvent( ColumnAddedEventKey, e );
        }

        protected internal virtual void OnColumnRemoved( ColumnRemovedEventArgs e )
        {
            this.RaiseEvent( ColumnRemovedEventKey, e );
        }

        protected internal virtual void OnQueryGroupKeys( QueryGroupKeysEventArgs e )
        {
            this.RaiseEvent( QueryGroupKeysEventKey, e );
        }

        #endregion // Main Public API Event Handlers

        #region OnBindingContextChanged

        /// <summary>
        /// While m_readingBindingContext is nonzero, the notification only goes to the base. A
        /// notification that arrives during the loop sets m_redoBindingContextChanged instead of
        /// recursing, and the outer loop then runs again. If ReadDataRows triggers one nested
        /// change, the loop runs twice and exits with both flags false.
        /// </summary>
        protected override void OnBindingContextChanged( EventArgs e )
        {
            if( m_readingBindingContext != 0 )
            {
                base.OnBindingContextChanged( e );
                return;
            }

            if( m_inBindingContextChanged )
            {
                m_redoBindingContextChanged = true;
                base.OnBindingContextChanged( e );
                return;
            }

            m_inBindingContextChanged = true;

            try
            {
                do
                {
                    m_redoBindingContextChanged = false;

                    // Rows are reread only when the data manager reports that the binding context
                    // change affected it.
                    if( m_rootGrid.DataManager.ChangingBindingContext() )
                        m_rootGrid.DataManager.ReadDataRows();
                }
                while( m_redoBindingContextChanged );
            }
            finally
            {
                m_inBindingContextChanged = false;
            }
            base.OnBindingContextChanged( e );
        }
        #endregion OnBindingContextChanged

        /// <summary>
        /// Turns raw mouse-button messages into a MouseEventArgs with a click count. A button-up
        /// gives 1 and a double-click gives 2, while a button-down only records which button went
        /// down. Other messages, such as moves and wheel turns, set no count and are ignored.
        /// </summary>
        protected override void OnNotifyMessage( System.Windows.Forms.Message m )
        {
            // Need to handle manäger mouse Translation.

            const int CLICK = 1;
            const int DOWNCLICK = 2;
            // These stay at None and 0 for any message not listed in the switch, and that skips
            // the call at the end.
            MouseButtons mouseButtons = MouseButtons.None;
            int clicks = 0;

            switch( m.Msg )
            {
                case 0x201: // WM_LBUTTONDOWN
                    m_lastMouseButtonDown = MouseButtons.Left;
                    break;

                case 0x202: // WM_LBUTTONUP
                    clicks = CLICK;
                    mouseButtons = MouseButtons.Left;
                    break;

                case 0x203: // WM_LBUTTONDBLCLCK
                    clicks = DOWNCLICK;
                    mouseButtons = MouseButtons.Left;
                    break;

                case 0x204: // WM_RBUTTONDOWN
                    m_lastMouseButtonDown = MouseButtons.Right;
                    break;

                case 0x205: // WM_RBUTTONUP
                    clicks = CLICK;
                    mouseButtons = MouseButtons.Right;
                    break;

                case 0x206: // WM_RBUTTONDBLCLK
                    clicks = DOWNCLICK;
                    mouseButtons = MouseButtons.Right;
                    break;

                case 0x207: // WM_MBUTTONDOWN
                    m_lastMouseButtonDown = MouseButtons.Middle;
                    break;

                case 0x208: // WM_MBUTTONUP
                    clicks = CLICK;
                    mouseButtons = MouseButtons.Middle;
                    break;

                case 0x209: // WM_MBUTTONDBLCLK
                    clicks = DOWNCLICK;
                    mouseButtons = MouseButtons.Middle;
                    break;

                case 0x20b: // WM_XBUTTONDOWN
                    // Bit 0x20 of wParam is the key-state flag for the first extra button: when
                    // set, the press is recorded as XButton1, otherwise as XButton2.
                    if( ( ( ( long )m.WParam ) & 32 ) != 0 )
                    {
                        m_lastMouseButtonDown = MouseButtons.XButton1;
                    }
                    else
                    {
                        m_lastMouseButtonDown = MouseButtons.XButton2;
                    }
                    break;
                // The up message reuses the button recorded by the last down message instead of
                // reading wParam.
                case 0x20c: // WM_XBUTTONUP
                    clicks = CLICK;
                    mouseButtons = m_lastMouseButtonDown;
                    break;

                case 0x20d: // WM_XBUTTONDBLCLK
                    clicks = DOWNCLICK;
                    if( ( ( ( long )m.WParam ) & 32 ) != 0 )
                    {
                        mouseButtons = MouseButtons.XButton1;
                    }
                    else
                    {
                        mouseButtons = MouseButtons.XButton2;
                    }
                    break;
            }

            if( clicks != 0 )
            {
                // lParam packs the cursor position, and the low 16 bits are the x coordinate.
                int templ = ( int )( long )m.LParam;
                int loword = templ & 0xFFFF;
                int hiword = templ >> AutomaticScrollZone;
                this.SetMouseClickEventArgs( new MouseEventArgs( mouseButtons, clicks, loword, hiword, 0 ) );
            }
        }

        protected override void OnControlRemoved( ControlEventArgs e )
        {
            if( this.Disposing || this.IsDisposed )
            {
                // An exception can occur when trying to select the load grid or when acceding to
                // base.DesignMode during the process of destroying the window.
                base.OnControlRemoved( e );
                return;
            }

            // When giving focus to the grid and no grid element can be selected
            // (not bound to a data mamber, no grid element visible), the grid
            // does not have focus and another grid can receive the focus when
            // it should not.
            // For this reason, the grid SHOULD ALWAYS HAVE THE FOCUS when something
            // inside of him is focused while it is possible to give the focus to
            // the grid.

            // When a control is removed, see if it is the active control. If it
            // is, then we need to make sure that the focus goes somewhere else.
            // The simplest thing would be to send the focus to the 'Grid'.

            Form parentForm = this.FindForm();

            // Without a form there is no active control to compare, so only the base method runs.
            if( parentForm != null )
            {
                Control activeControl = parentForm.ActiveControl;

                // Walks from the form's active control up through its parents. If the removed
                // control is the active control or one of its ancestors, the grid takes focus.
                if( this.CanSelect && this.CanFocus )
                {
                    while( activeControl != null )
                    {
                        if( activeControl == e.Control )
                        {
                            // Validation is switched off around Select and Focus so moving focus
                            // here raises no validation, and the original setting is then
                            // restored.
                            bool oldCausesValidation = this.CausesValidation;
                            this.CausesValidation = false;
                            this.Select();
                            this.Focus();
                            this.CausesValidation = oldCausesValidation;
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
            // When giving focus to a grid and one of the cell-editors
            // has the focus, it is not possible to switch focus
            // between the GridControl and the cell-editor.
            // In the future, when another grid requests the focus it will
            // take it instead of the cell-editor. Also, for keyboard users,
            // the grids will not work as the active grid will not be able to have
            // the focus.
            if( m_rootGrid != null )
            {
                EditorContainer focusedEditor = this.m_rootGrid.CellEditorManagerCore.FocusedEditor;

                if( focusedEditor != null )
                {
                    // When a different grid gets the focus, the cell editor that has the focus should loose it.
                    // The focus should be pushed to the primary cell editor.
                    Application.Idle -= new EventHandler( this.IdleResetFocusOnEditor );
                    // Removing before adding keeps at most one IdleResetFocusOnEditor
                    // subscription, even if focus arrives several times before the application
                    // goes idle.
                    Application.Idle += new EventHandler( this.IdleResetFocusOnEditor );
                }
            }

            base.OnGotFocus( e );
        }
    }
}
