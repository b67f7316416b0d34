using System;
using System.Xml;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections;
using System.ComponentModel;
using System.Security;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Xceed.Grid
{
	#region GridControl Class

	[Description( "Represents the Xceed grid control. It allows you to display and edit data using a flexible and extensible grid." ),
	DefaultEvent( "AddingDataRow" ),
	DefaultProperty( "DataSource" ),
	Designer("Xceed.Grid.Design.GridControlDesigner,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6"),
	DesignerCategory("Control"),
	ToolboxBitmap( typeof( GridControl ) ),
	ToolboxItem( true )]
	public partial class GridControl : Xceed.UI.ThemedControl, ISupportInitialize, ICellEditor, ICloneable
	{
		#region Internal constants

		internal const int ErrorToolTipInitialDelay = 80;
		internal const int ErrorToolTipAutoPopDelay = 0;

		internal const int AutomaticScrollZone = 16;

		internal const int SortGlyphWidth = 8;
		internal const int SortGlyphMargins = 5;
		internal const int CellTextMargin = 1;

		internal const Keys RangeSelectionKey = Keys.Shift;
		internal const Keys KeepSelectionKey = Keys.Control;

		#endregion Internal constants

		#region Private managers

		private ScrollManager m_scrollManager;
		private PaintManager m_paintManager;
		private PrintManager m_printManager;

		#endregion Private managers

		#region Private fields

		private Xceed.Grid.Reporting.ReportSettings m_reportSettings;

		private ContainerControl m_viewerContainer = null;
		private ArrayList m_blinkingElement = null;

		private MasterGrid m_rootGrid = null;

		private Xceed.UI.Theme m_cachedTheme;

		private VisualGridElement m_lastMouseMoveTarget = null;
		private VisualGridElement m_currentCapture = null;
		private VisualGridElement m_lastDragOverTarget = null;
		private VisualGridElement m_dragDropGridElement = null;

		private WeakReference m_weakGridElementOnMouseDown = null;

		private bool m_redoBindingContextChanged = false;
		private bool m_inBindingContextChanged = false;

		private bool m_disposing = false;
		private int m_readingBindingContext = 0;
		private Control[] m_parents = null;

		private MouseEventArgs m_lastMouseClickEventArgs = null;
		private MouseButtons m_lastMouseButtonDown;
		private bool m_mouseDownFocusSucceeded = false;

		private Timer m_autoScrollTimer = null;
		private ScrollDirection m_autoScrollDirection;

		private bool m_fullyUnlock;

		#endregion Private fields

		#region CONSTRUCTORS

		public GridControl()
			: this( new RowSelectorPane(), new FixedColumnSplitter() )
		{
		}

#if !NETCFOnly
		[
		Browsable( false ),
		EditorBrowsable( EditorBrowsableState.Never ),
		StrongNameIdentityPermission( SecurityAction.LinkDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" ),
		StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )
		]
#endif
		public GridControl( Type callerType, RowSelectorPane rowSelectorPane, FixedColumnSplitter fixedColumnSplitter )
		{
			m_fullyUnlock = true;
			this.Initialize( rowSelectorPane, fixedColumnSplitter );
		}

		public GridControl( RowSelectorPane rowSelectorPane )
			: this( rowSelectorPane, new FixedColumnSplitter() )
		{
		}

		public GridControl( RowSelectorPane rowSelectorPane, FixedColumnSplitter fixedColumnSplitter )
		{
			if( System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime )
			{
				m_fullyUnlock = true;
			}
			else
			{
				this.VerifyLicense();
			}

			this.Initialize( rowSelectorPane, fixedColumnSplitter );
		}

		protected GridControl( GridControl template )
			: base( template )
		{
			m_fullyUnlock = template.m_fullyUnlock;

			Hashtable controlTranslations = new Hashtable( 64 );

			// This will be used to set the ScrollBars inside the GridControl that have been
			// added by its constructor with new values.
			Xceed.Grid.Controls.WinHorizontalScrollBar horizontalScrollBar = null;
			Xceed.Grid.Controls.WinVerticalScrollBar verticalScrollBar = null;

			// We remove any control (that has not been added by a GridControl user) from our child collection.
			System.Windows.Forms.Control.ControlCollection templateChildCollection = template.Controls;
			System.Windows.Forms.Control.ControlCollection myChildCollection = this.Controls;

			//
			// Remove from our new GridControl all the current controls that
			// are not a result of the GridControl constructor.
			//
			for( int childIndex = this.Controls.Count - 1; childIndex >= 0; childIndex-- )
			{
				System.Windows.Forms.Control rootGridControlchild = myChildCollection[ childIndex ];

				Xceed.Grid.Controls.WinHorizontalScrollBar potentialHorizontalScrollBar =
					rootGridControlchild as Xceed.Grid.Controls.WinHorizontalScrollBar;

				if( potentialHorizontalScrollBar != null )
				{
					horizontalScrollBar = potentialHorizontalScrollBar;
				}

				Xceed.Grid.Controls.WinVerticalScrollBar potentialVerticalScrollBar =
					rootGridControlchild as Xceed.Grid.Controls.WinVerticalScrollBar;

				if( potentialVerticalScrollBar != null )
				{
					verticalScrollBar = potentialVerticalScrollBar;
				}

				if( template.RootGrid.CellEditorManagerCore.GetEditorFromControl( templateChildCollection[ childIndex ] ) != null )
				{
					// This GridControl child is an editor...remove it before proceeding with the cloning.
					this.Controls.RemoveAt( childIndex );
				}
			}

			CellRow rootGridCurrentRow = template.CurrentRow as CellRow;
			if( rootGridCurrentRow != null && rootGridCurrentRow.IsBeingEdited )
			{
				// The user is current edited this rootGrid. Cancel the editing.
				rootGridCurrentRow.CancelEdit();
			} // end if (template.CurrentRow != null) ...

			CellEditorManagerCore cellEditorManagerCore = template.RootGrid.CellEditorManagerCore;
			if( cellEditorManagerCore != null )
			{
				cellEditorManagerCore.RemoveAllEditors();
			}

			// Create a new MasterGrid and Initialize with the new MasterGrid.
			RowSelectorPane newRowSelectorPane = template.RowSelectorPane.CreateInstance( null ) as RowSelectorPane;
			newRowSelectorPane.DetachFromTemplate( template.RowSelectorPane, false, controlTranslations, false );

			// We have to set the paintmanager and its children etc. before calling Initialize().
			m_paintManager = new PaintManager( this, newRowSelectorPane );
			m_scrollManager = new ScrollManager( this, horizontalScrollBar, verticalScrollBar );
			m_printManager = new PrintManager( this, newRowSelectorPane );

			m_reportSettings = new Xceed.Grid.Reporting.ReportSettings( this );

			this.Initialize();

			m_rootGrid = new MasterGrid( false, this );

			MasterGrid rootGridTemplate = template.m_rootGrid;
			m_rootGrid.CopyEntriesFrom( rootGridTemplate, false );
			m_rootGrid.CopyGroupBaseFrom( rootGridTemplate );
			m_rootGrid.CopyMasterGridFrom( rootGridTemplate, newRowSelectorPane );
			m_rootGrid.CopyDetailGridFrom( rootGridTemplate, null );
			m_rootGrid.DetachFromTemplate( rootGridTemplate, false, controlTranslations, false );

			// We must InitEvents before we call CopyDataFrom below, since
			// the InitEvents initializes the sorting mechanism which is
			// what TreeListGrid uses to initialize its TreeListRows.
			m_rootGrid.InitEvents();

			Hashtable cellTranslation = new Hashtable();

			m_rootGrid.CopyDataFrom(
				rootGridTemplate,
				cellTranslation,
				false,
				false,
				true,
				controlTranslations );

			// Find the first visible row and set it in the paint manager.
			int firstVisibleRowScrollOffset = 0;
			Row newFirstVisibleRow =
				m_rootGrid.GetFirstRow( RowState.Paintable, ref firstVisibleRowScrollOffset );

			if( newFirstVisibleRow != null )
			{
				m_paintManager.SetFirstVisibleBodyRow( newFirstVisibleRow, firstVisibleRowScrollOffset );
			}

			if( cellEditorManagerCore != null && template.m_paintManager != null )
			{
				Graphics clientGraphics = template.m_paintManager.GetGraphics();

				try
				{
					cellEditorManagerCore.RefreshEditors( clientGraphics );
				}
				finally
				{
					template.m_paintManager.ReleaseGraphics();
				}
			}
		}

		private void Initialize( RowSelectorPane rowSelectorPane, FixedColumnSplitter fixedColumnSplitter )
		{
			if( rowSelectorPane == null )
			{
				throw new ArgumentNullException( "rowSelectorPane" );
			}

			if( fixedColumnSplitter == null )
			{
				throw new ArgumentNullException( "fixedColumnSplitter" );
			}

			this.BackColor = MasterGrid.DefaultBackColorConst;
			this.ForeColor = MasterGrid.DefaultForeColorConst;

			m_paintManager = new PaintManager( this, rowSelectorPane );
			m_scrollManager = new ScrollManager( this );
			m_printManager = new PrintManager( this, rowSelectorPane );

			m_reportSettings = new Xceed.Grid.Reporting.ReportSettings( this );

			this.Initialize();

			m_rootGrid = new MasterGrid(
				this,
				rowSelectorPane,
				new DetailGridMargin(),
				new SpacerRow(),
				new SpacerRow(),
				fixedColumnSplitter );
		}

		private void Initialize()
		{
			m_paintManager.Initialize();
			m_paintManager.SuspendLayout();
			m_paintManager.ScrollingColumnPaintableStateChanged += new ColumnPaintableStateChangedEventHandler( this.PaintManager_ScrollingColumnPaintableStateChanged );
			this.SetPaintManagerBorders( this.BorderStyle );

			m_scrollManager.Initialize();

			SetStyle( ControlStyles.EnableNotifyMessage, true );

			// And setup standard stuff that most BaseGridControl derivatives should want.
			SetStyle( ControlStyles.UserPaint, true );
			SetStyle( ControlStyles.Opaque, true );
			SetStyle( ControlStyles.AllPaintingInWmPaint, true );
			SetStyle( ControlStyles.DoubleBuffer, true );
			SetStyle( ControlStyles.ResizeRedraw, true );
			SetStyle( ControlStyles.StandardClick, true );
			SetStyle( ControlStyles.StandardDoubleClick, true );

			EditorMessageFilter.AddUsage();
		}

		#endregion CONSTRUCTORS

		#region Public properties

		[
		Browsable( false ),
		EditorBrowsable( EditorBrowsableState.Advanced ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
		]
		public bool Disposing
		{
			get { return m_disposing; }
		}

		[ ApplyToDesigner( true ) ]
		public override Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				if( m_rootGrid == null )
				{
					base.BackColor = value;
					return;
				}

				m_rootGrid.BeginGridControlSet( MasterGrid.InGridControlBackColorSetKey );

				try
				{
					base.BackColor = value;
				}
				finally
				{
					m_rootGrid.EndGridControlSet( MasterGrid.InGridControlBackColorSetKey );
				}
			}
		}

		public override void ResetBackColor()
		{
			m_rootGrid.ResetBackColor();
		}

		private bool ShouldSerializeBackColor()
		{
			return m_rootGrid.ShouldSerializeBackColor();
		}

		public override Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				if( m_rootGrid == null )
				{
					base.ForeColor = value;
					return;
				}

				m_rootGrid.BeginGridControlSet( MasterGrid.InGridControlForeColorSetKey );

				try
				{
					base.ForeColor = value;
				}
				finally
				{
					m_rootGrid.EndGridControlSet( MasterGrid.InGridControlForeColorSetKey );
				}
			}
		}

		public override void ResetForeColor()
		{
			m_rootGrid.ResetForeColor();
		}

		[
		EditorBrowsable( EditorBrowsableState.Never )
		]
		public bool InputValidatorValidateAndSetErrorParameters(
			Delegate validationDelegate,
			bool validateChildren,
			bool validateInvisibleElements,
			object[] ignoredElements,
			Icon errorIcon,
			int blinkRate,
			ErrorBlinkStyle blinkStyle )
		{
			return m_rootGrid.InputValidatorValidateAndSetErrorParameters(
				validationDelegate,
				validateChildren,
				validateInvisibleElements,
				ignoredElements,
				errorIcon,
				blinkRate,
				blinkStyle );
		}

		private bool ShouldSerializeForeColor()
		{
			return m_rootGrid.ShouldSerializeForeColor();
		}

		[ ApplyToDesigner( true ) ]
		public override Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				if( m_rootGrid == null )
				{
					base.Font = value;
					return;
				}

				m_rootGrid.BeginGridControlSet( MasterGrid.InGridControlFontSetKey );

				try
				{
					if( value == null )
					{
						m_rootGrid.ResetFont();
						m_rootGrid.EndGridControlSet( MasterGrid.InGridControlFontSetKey );
					}
					try
					{
						base.Font = value;
					}
					finally
					{
						if( value == null )
						{
							m_rootGrid.BeginGridControlSet( MasterGrid.InGridControlFontSetKey );
						}
					}
				}
				finally
				{
					m_rootGrid.EndGridControlSet( MasterGrid.InGridControlFontSetKey );
				}
			}
		}

		#region BackgroundImage Property

		[
		Category( "Appearance" ),
		Description( "The grid's background image." ),
		 ApplyToDesigner( true )
		]
		public override Image BackgroundImage
		{
			get
			{
				return base.BackgroundImage;
			}
			set
			{
				if( m_rootGrid == null )
				{
					base.BackgroundImage = value;
				}
				else
				{
					m_rootGrid.BeginGridControlSet( MasterGrid.InGridControlBackgroundImageSetKey );

					try
					{
						if( value == null )
						{
							m_rootGrid.ResetBackgroundImage();
							m_rootGrid.EndGridControlSet( MasterGrid.InGridControlBackgroundImageSetKey );
						}

						try
						{
							base.BackgroundImage = value;
						}
						finally
						{
							if( value == null )
							{
								m_rootGrid.BeginGridControlSet( MasterGrid.InGridControlBackgroundImageSetKey );
							}
						}
					}
					finally
					{
						m_rootGrid.EndGridControlSet( MasterGrid.InGridControlBackgroundImageSetKey );
					}
				}
			}
		}
		#endregion BackgroundImage Property

		[
		Category( "Appearance" ),
		Description( "Represents the GradientMap of the grid control." ),
		XmlIgnore,
		DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
		TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" ),
		 ApplyToDesigner( true )
		]
		public GradientMap GradientMap
		{
			get
			{
				return m_rootGrid.GradientMap;
			}
			set
			{
				m_rootGrid.GradientMap = value;
			}
		}

		internal GradientMap GetGradientMapCore()
		{
			return m_rootGrid.GetGradientMapCore();
		}

		internal void SetGradientMapCore( GradientMap value )
		{
			m_rootGrid.SetGradientMapCore( value );
		}

		protected internal virtual GradientMap DefaultGradientMap
		{
			get
			{
				return new GradientMap();
			}
		}

		public void ResetGradientMap()
		{
			m_rootGrid.ResetGradientMap();
		}

		[
		Browsable( false ),
		EditorBrowsable( EditorBrowsableState.Never )
		]
		public bool ShouldSerializeGradientMap()
		{
			return m_rootGrid.ShouldSerializeGradientMap();
		}

		[
		Browsable( false ),
		EditorBrowsable( EditorBrowsableState.Never ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		XmlElement( "GradientMap" )
		]
		public XmlGradientMap XmlGradientMap
		{
			get
			{
				return new XmlGradientMap( this.GradientMap );
			}
			set
			{
				this.GradientMap = value.ToGradientMap();
			}
		}

		[
		Browsable( false ),
		EditorBrowsable( EditorBrowsableState.Never )
		]
		public bool ShouldSerializeXmlGradientMap()
		{
			return this.ShouldSerializeGradientMap();
		}

		#region OverrideUIStyle Property

		[
		Category( "Behavior" ),
		Description( "Indicates whether the UIStyle of the GridControl will be overridden." )
		]
		public bool OverrideUIStyle
		{
			get
			{
				return m_rootGrid.OverrideUIStyle;
			}
			set
			{
				m_rootGrid.OverrideUIStyle = value;
			}
		}

		protected virtual bool DefaultOverrideUIStyle
		{
			get
			{
				return false;
			}
		}

		public void ResetOverrideUIStyle()
		{
			m_rootGrid.ResetOverrideUIStyle();
		}

		internal bool ShouldSerializeOverrideUIStyle()
		{
			return m_rootGrid.ShouldSerializeOverrideUIStyle();
		}

		[
		Category( "Property Changed" ),
		Description( "Raised when the value of the OverrideUIStyle property is changed" )
		]
		public event EventHandler OverrideUIStyleChanged
		{
			add
			{
				Events.AddHandler( OverrideUIStyleChangedEventKey, value );
			}
			remove
			{
				Events.RemoveHandler( OverrideUIStyleChangedEventKey, value );
			}
		}

		protected internal virtual void OnOverrideUIStyleChanged( EventArgs e )
		{
			this.RaiseEvent( GridControl.OverrideUIStyleChangedEventKey, e );
		}
		#endregion OverrideUIStyle Property

		#region SelectionVisualStyle Property

		[
		Category( "Appearance" ),
		Description( "Represents the visual style of a selected row in the GridControl" ),
		ApplyToDesigner( true ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
		TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )
		]
		public StatelessVisualGridElementStyle SelectionVisualStyle
		{
			get
			{
				if( m_rootGrid == null )
				{
					return null;
				}

				return m_rootGrid.SelectionVisualStyle;
			}
			set
			{
				if( m_rootGrid == null )
				{
					return;
				}

				m_rootGrid.SelectionVisualStyle = value;
			}
		}
		#endregion SelectionVisualStyle Property

		#region InactiveSelectionVisualStyle Property

		[
		Category( "Appearance" ),
		Description( "Represents the visual style of an inactive selected row in the GridControl." ),
		ApplyToDesigner( true ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
		TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )
		]
		public StatelessVisualGridElementStyle InactiveSelectionVisualStyle
		{
			get
			{
				if( m_rootGrid == null )
				{
					return null;
				}

				return m_rootGrid.InactiveSelectionVisualStyle;
			}
			set
			{
				if( m_rootGrid == null )
				{
					return;
				}

				m_rootGrid.InactiveSelectionVisualStyle = value;
			}
		}
		#endregion InactiveSelectionVisualStyle Property

		#region ErrorVisualStyle Property

		[
		Category( "Appearance" ),
		Description( "Represents the visual style of a row that contains a cell that contains an error in the GridControl." ),
		ApplyToDesigner( true ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
		TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )
		]
		public StatelessVisualGridElementStyle ErrorVisualStyle
		{
			get
			{
				if( m_rootGrid == null )
				{
					return null;
				}

				return m_rootGrid.ErrorVisualStyle;
			}
			set
			{
				if( m_rootGrid == null )
				{
					return;
				}

				m_rootGrid.ErrorVisualStyle = value;
			}
		}
		#endregion ErrorVisualStyle Property

		#region ClipPartialLine Property

		[
		Category( "Appearance" ),
		Description( "Indicates if partial lines should be clipped." ),
		 ApplyToDesigner( true )
		]
		public bool ClipPartialLine
		{
			get
			{
				return m_rootGrid.ClipPartialLine;
			}
			set
			{
				m_rootGrid.ClipPartialLine = value;
			}
		}

		protected internal virtual bool DefaultClipPartialLine
		{
			get
			{
				return true;
			}
		}

		public void ResetClipPartialLine()
		{
			m_rootGrid.ResetClipPartialLine();
		}

		private bool ShouldSerializeClipPartialLine()
		{
			return m_rootGrid.ShouldSerializeClipPartialLine();
		}

		[
		Category( "Property Changed" ),
		Description( "Raised when the value of the ClipPartialLine property is changed." )
		]
		public event EventHandler ClipPartialLineChanged
		{
			add
			{
				Events.AddHandler( GridControl.ClipPartialLineChangedEventKey, value );
			}
			remove
			{
				Events.RemoveHandler( GridControl.ClipPartialLineChangedEventKey, value );
			}
		}

		protected internal virtual void OnClipPartialLineChanged( EventArgs e )
		{
			this.RaiseEvent( GridControl.ClipPartialLineChangedEventKey, e );
		}
		#endregion ClipPartialLine Property

		#region CellEditorDisplayConditions Property

		[
		Category( "Behavior" ),
		Description( "Represents under what conditions cell editors are displayed." ),
		 ApplyToDesigner( true )
		]
		public CellEditorDisplayConditions CellEditorDisplayConditions
		{
			get
			{
				return m_rootGrid.CellEditorDisplayConditions;
			}
			set
			{
				m_rootGrid.CellEditorDisplayConditions = value;
			}
		}

		protected internal virtual CellEditorDisplayConditions DefaultCellEditorDisplayConditions
		{
			get
			{
				return CellEditorDisplayConditions.None;
			}
		}

		public void ResetCellEditorDisplayConditions()
		{
			m_rootGrid.ResetCellEditorDisplayConditions();
		}

		private bool ShouldSerializeCellEditorDisplayConditions()
		{
			return m_rootGrid.ShouldSerializeCellEditorDisplayConditions();
		}

		[
		Category( "Property Changed" ),
		Description( "Raised when the value of the CellEditorDisplayConditions property is changed." )
		]
		public event EventHandler CellEditorDisplayConditionsChanged
		{
			add
			{
				Events.AddHandler( GridControl.CellEditorDisplayConditionsChangedEventKey, value );
			}
			remove
			{
				Events.RemoveHandler( GridControl.CellEditorDisplayConditionsChangedEventKey, value );
			}
		}

		protected internal virtual void OnCellEditorDisplayConditionsChanged( EventArgs e )
		{
			this.RaiseEvent( GridControl.CellEditorDisplayConditionsChangedEventKey, e );
		}
		#endregion CellEditorDisplayConditions Property

		#region WordWrap Property

		[
		Category( "Appearance" ),
		Description( "Indicates if the text of the grid element should be wrapped." ),
		 ApplyToDesigner( true )
		]
		public bool WordWrap
		{
			get
			{
				return m_rootGrid.WordWrap;
			}
			set { m_rootGrid.WordWrap = value; }
		}

		protected internal virtual bool DefaultWordWrap
		{
			get
			{
				return true;
			}
		}

		public void ResetWordWrap()
		{
			m_rootGrid.ResetWordWrap();
		}

		private bool ShouldSerializeWordWrap()
		{
			return m_rootGrid.ShouldSerializeWordWrap();
		}

		[
		Category( "Property Changed" ),
		Description( "Raised when the value of the WordWrap property is changed." )
		]
		public event EventHandler WordWrapChanged
		{
			add
			{
				Events.AddHandler( GridControl.WordWrapChangedEventKey, value );
			}
			remove
			{
				Events.RemoveHandler( GridControl.WordWrapChangedEventKey, value );
			}
		}

		protected internal virtual void OnWordWrapChanged( EventArgs e )
		{
			this.RaiseEvent( GridControl.WordWrapChangedEventKey, e );
		}
		#endregion WordWrap Property

		#region Theme / UIStyle

		public sealed override Xceed.UI.Theme Theme
		{
			get
			{
				if( m_cachedTheme != null )
				{
					return m_cachedTheme;
				}

				if( !this.AllowUIStyle )
				{
					if( GridControl.NoUIStyleTheme == null )
						GridControl.NoUIStyleTheme = new Xceed.UI.Classic.ClassicTheme();
					return GridControl.NoUIStyleTheme;
				}

				return base.Theme;
			}
		}

		private void SynchronizeTheme()
		{
			this.Invalidate();
		}
		#endregion Theme / UIStyle

		#region HorizontalAlignment Property

		[
		Category( "Appearance" ),
		Description( "The horizontal alignment of the grid's content." ),
		AmbientValue( ( HorizontalAlignment )( -1 ) ),
		Localizable( true ),
		 ApplyToDesigner( true )
		]
		public HorizontalAlignment HorizontalAlignment
		{
			get
			{
				return m_rootGrid.HorizontalAlignment;
			}
			set
			{
				m_rootGrid.HorizontalAlignment = value;
			}
		}

		protected internal virtual HorizontalAlignment DefaultHorizontalAlignment
		{
			get
			{
				return HorizontalAlignment.Default;
			}
		}

		public void ResetHorizontalAlignment()
		{
			m_rootGrid.ResetHorizontalAlignment();
		}

		private bool ShouldSerializeHorizontalAlignment()
		{
			return m_rootGrid.ShouldSerializeHorizontalAlignment();
		}

		[
		Category( "Property Changed" ),
		Description( "Raised when the value of the HorizontalAlignment property is changed." )
		]
		public event EventHandler HorizontalAlignmentChanged
		{
			add
			{
				Events.AddHandler( GridControl.HorizontalAlignmentChangedEventKey, value );
			}
			remove
			{
				Events.RemoveHandler( GridControl.HorizontalAlignmentChangedEventKey, value );
			}
		}

		protected internal virtual void OnHorizontalAlignmentChanged( EventArgs e )
		{
			this.RaiseEvent( GridControl.HorizontalAlignmentChangedEventKey, e );
		}
		#endregion HorizontalAlignment Property

		#region VerticalAlignment Property

		[
		Category( "Appearance" ),
		Description( "The vertical alignment of the grid's content." ),
		AmbientValue( ( VerticalAlignment )( -1 ) ),
		Localizable( true ),
		 ApplyToDesigner( true )
		]
		public VerticalAlignment VerticalAlignment
		{
			get
			{
				return m_rootGrid.VerticalAlignment;
			}
			set
			{
				m_rootGrid.VerticalAlignment = value;
			}
		}

		protected internal virtual VerticalAlignment DefaultVerticalAlignment
		{
			get
			{
				return VerticalAlignment.Default;
			}
		}

		public void ResetVerticalAlignment()
		{
			m_rootGrid.ResetVerticalAlignment();
		}

		private bool ShouldSerializeVerticalAlignment()
		{
			return m_rootGrid.ShouldSerializeVerticalAlignment();
		}

		[
		Category( "Property Changed" ),
		Description( "Raised when the value of the VerticalAlignment property is changed." )
		]
		public event EventHandler VerticalAlignmentChanged
		{
			add
			{
				Events.AddHandler( GridControl.VerticalAlignmentChangedEventKey, value );
			}
			remove
			{
				Events.RemoveHandler( GridControl.VerticalAlignmentChangedEventKey, value );
			}
		}

		protected internal virtual void OnVerticalAlignmentChanged( EventArgs e )
		{
			this.RaiseEvent( GridControl.VerticalAlignmentChangedEventKey, e );
		}
		#endregion VerticalAlignment Property

		#region Trimming Property

		[
		Category( "Appearance" ),
		Description( "Indicates how text displayed in the cell will be trimmed when it exceeds the edges of the layout rectangle." ),
		 ApplyToDesigner( true )
		]
		public StringTrimming Trimming
		{
			get
			{
				return m_rootGrid.Trimming;
			}
			set
			{
				m_rootGrid.Trimming = value;
			}
		}

		protected internal virtual StringTrimming DefaultTrimming
		{
			get
			{
				return StringTrimming.EllipsisWord;
			}
		}

		public void ResetTrimming()
		{
			m_rootGrid.ResetTrimming();
		}

		private bool ShouldSerializeTrimming()
		{
			return m_rootGrid.ShouldSerializeTrimming();
		}

		[
		Category( "Property Changed" ),
		Description( "Raised when the value of the Trimming property is changed." )
		]
		public event EventHandler TrimmingChanged
		{
			add
			{
				Events.AddHandler( GridControl.TrimmingChangedEventKey, value );
			}
			remove
			{
				Events.RemoveHandler( GridControl.TrimmingChangedEventKey, value );
			}
		}

		protected internal virtual void OnTrimmingChanged( EventArgs e )
		{
			this.RaiseEvent( GridControl.TrimmingChangedEventKey, e );
		}
		#endregion Trimming Property

		#region ReadOnly Property

		[
		Category( "Behavior" ),
		Description( "Indicates if the grid can be edited." ),
		 ApplyToDesigner( false )
		]
		public bool ReadOnly
		{
			get
			{
				return m_rootGrid.ReadOnly;
			}
			set
			{
				m_rootGrid.ReadOnly = value;
			}
		}

		protected internal virtual bool DefaultReadOnly
		{
			get
			{
				return false;
			}
		}

		public void ResetReadOnly()
		{
			m_rootGrid.ResetReadOnly();
		}

		private bool ShouldSerializeReadOnly()
		{
			return m_rootGrid.ShouldSerializeReadOnly();
		}

		[
		Category( "Property Changed" ),
		Description( "Raised when the value of the ReadOnly property is changed." )
		]
		public event EventHandler ReadOnlyChanged
		{
			add
			{
				Events.AddHandler( GridControl.ReadOnlyChangedEventKey, value );
			}
			remove
			{
				Events.RemoveHandler( GridControl.ReadOnlyChangedEventKey, value );
			}
		}

		protected internal virtual void OnReadOnlyChanged( EventArgs e )
		{
			this.RaiseEvent( GridControl.ReadOnlyChangedEventKey, e );
		}
		#endregion ReadOnly Property

		#region BackgroundImageAlignment Property

		[
		Category( "Appearance" ),
		Description( "The alignment of the grid's background image." ),
		AmbientValue( ( ContentAlignment )( -1 ) ),
		Localizable( true ),
		 ApplyToDesigner( true )
		]
		public ContentAlignment BackgroundImageAlignment
		{
			get
			{
				return m_rootGrid.BackgroundImageAlignment;
			}
			set
			{
				m_rootGrid.BackgroundImageAlignment = value;
			}
		}

		protected internal virtual ContentAlignment DefaultBackgroundImageAlignment
		{
			get
			{
				return ContentAlignment.MiddleCenter;
			}
		}

		public void ResetBackgroundImageAlignment()
		{
			m_rootGrid.ResetBackgroundImageAlignment();
		}

		private bool ShouldSerializeBackgroundImageAlignment()
		{
			return m_rootGrid.ShouldSerializeBackgroundImageAlignment();
		}

		[
		Category( "Property Changed" ),
		Description( "Raised when the value of the BackgroundImageAlignment property is changed." )
		]
		public event EventHandler BackgroundImageAlignmentChanged
		{
			add
			{
				Events.AddHandler( GridControl.BackgroundImageAlignmentChangedEventKey, value );
			}
			remove
			{
				Events.RemoveHandler( GridControl.BackgroundImageAlignmentChangedEventKey, value );
			}
		}

		protected internal virtual void OnBackgroundImageAlignmentChanged( EventArgs e )
		{
			this.RaiseEvent( GridControl.BackgroundImageAlignmentChangedEventKey, e );
		}
		#endregion BackgroundImageAlignment Property

		#endregion Public properties
	}
	#endregion
}
