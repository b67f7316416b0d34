/*
 * Implements the grid's row of column header cells: it paints a raised header strip, holds the
 * reorder, sort, resize and hot-tracking switches, and runs drag-and-drop of a header cell. The
 * four switches live in the base class's keyed property bag. A read falls back to an overridable
 * default when no value was set. Setting a value raises a changed event for every switch except
 * HotTracking. BeginDrag snapshots the cell, opens a half-transparent floating window and hooks
 * the cell's MouseMove and MouseUp. Each move calls SetDropTarget, which picks the target and,
 * through SetColumnTarget, records the target column and side. A left-button release calls
 * PerformDrop to change VisibleIndex and Fixed, and ResetDropTarget then tears the whole drag
 * state down.
 */
using System;
using System.Drawing;
using System.IO;
using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Utils.Drawing;
using Xceed.Utils.Windows;
using System.ComponentModel;
using System.Windows.Forms;

namespace Xceed.Grid
{
	/// <summary>
	/// Represents a row containing cells that display column headers.
	/// </summary>
	[Designer( "Xceed.Grid.Design.ColumnManagerRowDesigner,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
	[DefaultEvent( "Click" )]
	public class ColumnManagerRow : CellRow
	{
		/// <summary>
		/// Opacity given to the floating drag window; 0.5 draws the dragged header half
		/// transparent.
		/// </summary>
		private const double FloatingCellAlphaFactor = 0.5;
		/// <summary>
		/// Shared by all instances and loaded on the first SetDropTarget call; it stays null if the
		/// cursor resource cannot be found.
		/// </summary>
		private static Cursor NoDropCursor;

		/// <summary>
		/// Column beside which the drop line was last drawn. Null means the fixed column splitter
		/// is the target, and NoDropColumn means the last position was rejected.
		/// </summary>
		private Column m_targetColumn;
		/// <summary>
		/// True when the source should land to the right of m_targetColumn (or on the scrolling
		/// side of the splitter), false for the left side.
		/// </summary>
		private bool m_moveToRightOfTarget;
		/// <summary>
		/// Snapshot of the dragged cell that the floating window paints; it is disposed in
		/// ResetDropTarget.
		/// </summary>
		private Bitmap m_dragBitmap;
		/// <summary>
		/// Element being dragged, whose MouseMove and MouseUp are hooked; null whenever no drag is
		/// active.
		/// </summary>
		private VisualGridElement m_dragSource;
		/// <summary>
		/// Element found under the pointer by the last SetDropTarget call; PerformDrop decides what
		/// to do from its type.
		/// </summary>
		private VisualGridElement m_dragTarget;
		private Point m_beginDragPosition;
		/// <summary>
		/// Window that follows the pointer and shows m_dragBitmap during a drag.
		/// </summary>
		private FloatingWindow m_floatingCell;

		public ColumnManagerRow()
		{
		}

		public ColumnManagerRow( RowSelector rowSelector )
			: base( rowSelector )
		{
		}

		/// <summary>
		/// Template constructor that CreateInstance uses to make a copy of this row.
		/// </summary>
		protected ColumnManagerRow( ColumnManagerRow template )
			: base( template )
		{
		}

		/// <summary>
		/// Every column of this row gets a header cell.
		/// </summary>
		protected internal override Cell CreateCell( Column parentColumn )
		{
			return new ColumnManagerCell( parentColumn );
		}

		protected internal override Row CreateInstance()
		{
			return new ColumnManagerRow( this );
		}

		#region AllowColumnReorder Property

		/// <summary>
		/// Only the identity of this object matters; it keys the value in the base property bag.
		/// </summary>
		private static readonly object AllowColumnReorderPropertyKey = new object();

		[Description( "Indicates if the columns can be reordered." )]
		[Category( "Behavior" )]
		[ApplyToDesigner( false )]
		public bool AllowColumnReorder
		{
			get
			{
				// The sentinel means no explicit value is stored, so the overridable default (true
				// here) is returned.
				object oValue = this.GetPropertyValue( ColumnManagerRow.AllowColumnReorderPropertyKey );
				if( oValue == GridElementBase.PropertyNotSetObject )
				{
					return this.DefaultAllowColumnReorder;
				}

				return (bool)oValue;
			}
			set
			{
				// The store and the event are skipped only when an equal value is already
				// explicitly stored. Setting true while unset still stores it and raises the
				// event, even though the effective value stays the same.
				if( ( this.IsPropertyDefined( ColumnManagerRow.AllowColumnReorderPropertyKey ) )
					&& ( value.Equals( this.GetPropertyValue( ColumnManagerRow.AllowColumnReorderPropertyKey ) ) ) )
					return;

				this.SetPropertyValue( ColumnManagerRow.AllowColumnReorderPropertyKey, value );

				this.OnAllowColumnReorderChanged( System.EventArgs.Empty );
			}
		}

		protected virtual bool DefaultAllowColumnReorder
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Removing the stored value makes the getter fall back to DefaultAllowColumnReorder; the
		/// event is raised only if a value had been stored.
		/// </summary>
		public void ResetAllowColumnReorder()
		{
			if( this.IsPropertyDefined( ColumnManagerRow.AllowColumnReorderPropertyKey ) )
			{
				this.RemovePropertyValue( ColumnManagerRow.AllowColumnReorderPropertyKey );

				this.OnAllowColumnReorderChanged( System.EventArgs.Empty );
			}
		}

		/// <summary>
		/// Follows the designer convention, so only explicitly set values are written out.
		/// </summary>
		private bool ShouldSerializeAllowColumnReorder()
		{
			return this.IsPropertyDefined( ColumnManagerRow.AllowColumnReorderPropertyKey );
		}

		/// <summary>
		/// Handlers are kept in the base handler store under this key, not in a field.
		/// </summary>
		private static readonly object AllowColumnReorderChangedEventKey = new object();

		[Description( "Raised when the value of the AllowColumnReorder property is changed" )]
		[Category( "Property Changed" )]
		public event EventHandler AllowColumnReorderChanged
		{
			add
			{
				this.AddHandler( ColumnManagerRow.AllowColumnReorderChangedEventKey, value );
			}

			remove
			{
				this.RemoveHandler( ColumnManagerRow.AllowColumnReorderChangedEventKey, value );
			}
		}

		protected virtual void OnAllowColumnReorderChanged( System.EventArgs e )
		{
			this.RaiseEvent( ColumnManagerRow.AllowColumnReorderChangedEventKey, e );
		}

		#endregion AllowColumnReorder Property

		#region AllowSort Property

		/// <summary>
		/// Same stored-value, default and changed-event pattern as AllowColumnReorder.
		/// </summary>
		private static readonly object AllowSortPropertyKey = new object();

		[Description( "Indicates if the columns can be sorted." )]
		[Category( "Behavior" )]
		[ApplyToDesigner( false )]
		public bool AllowSort
		{
			get
			{
				object oValue = this.GetPropertyValue( ColumnManagerRow.AllowSortPropertyKey );
				if( oValue == GridElementBase.PropertyNotSetObject )
				{
					return this.DefaultAllowSort;
				}

				return (bool)oValue;
			}
			set
			{
				if( ( this.IsPropertyDefined( ColumnManagerRow.AllowSortPropertyKey ) )
					&& ( value.Equals( this.GetPropertyValue( ColumnManagerRow.AllowSortPropertyKey ) ) ) )
					return;

				this.SetPropertyValue( ColumnManagerRow.AllowSortPropertyKey, value );

				this.OnAllowSortChanged( System.EventArgs.Empty );
			}
		}

		protected virtual bool DefaultAllowSort
		{
			get
			{
				return true;
			}
		}

		public void ResetAllowSort()
		{
			if( this.IsPropertyDefined( ColumnManagerRow.AllowSortPropertyKey ) )
			{
				this.RemovePropertyValue( ColumnManagerRow.AllowSortPropertyKey );

				this.OnAllowSortChanged( System.EventArgs.Empty );
			}
		}

		private bool ShouldSerializeAllowSort()
		{
			return this.IsPropertyDefined( ColumnManagerRow.AllowSortPropertyKey );
		}

		private static readonly object AllowSortChangedEventKey = new object();

		[Description( "Raised when the value of the AllowSort property is changed" )]
		[Category( "Property Changed" )]
		public event EventHandler AllowSortChanged
		{
			add
			{
				this.AddHandler( ColumnManagerRow.AllowSortChangedEventKey, value );
			}

			remove
			{
				this.RemoveHandler( ColumnManagerRow.AllowSortChangedEventKey, value );
			}
		}

		protected virtual void OnAllowSortChanged( System.EventArgs e )
		{
			this.RaiseEvent( ColumnManagerRow.AllowSortChangedEventKey, e );
		}

		#endregion AllowSort Property

		#region AllowColumnResize Property

		/// <summary>
		/// Same pattern again, for header-based column resizing.
		/// </summary>
		private static readonly object AllowColumnResizePropertyKey = new object();

		[Description( "Indicates if the columns can be resized using the ColumnManagerRow." )]
		[Category( "Behavior" )]
		[ApplyToDesigner( false )]
		public bool AllowColumnResize
		{
			get
			{
				object oValue = this.GetPropertyValue( ColumnManagerRow.AllowColumnResizePropertyKey );
				if( oValue == GridElementBase.PropertyNotSetObject )
				{
					return this.DefaultAllowColumnResize;
				}

				return (bool)oValue;
			}
			set
			{
				if( ( this.IsPropertyDefined( ColumnManagerRow.AllowColumnResizePropertyKey ) )
					&& ( value.Equals( this.GetPropertyValue( ColumnManagerRow.AllowColumnResizePropertyKey ) ) ) )
					return;

				this.SetPropertyValue( ColumnManagerRow.AllowColumnResizePropertyKey, value );

				this.OnAllowColumnResizeChanged( System.EventArgs.Empty );
			}
		}

		protected virtual bool DefaultAllowColumnResize
		{
			get
			{
				return true;
			}
		}

		public void ResetAllowColumnResize()
		{
			if( this.IsPropertyDefined( ColumnManagerRow.AllowColumnResizePropertyKey ) )
			{
				this.RemovePropertyValue( ColumnManagerRow.AllowColumnResizePropertyKey );

				this.OnAllowColumnResizeChanged( System.EventArgs.Empty );
			}
		}

		private bool ShouldSerializeAllowColumnResize()
		{
			return this.IsPropertyDefined( ColumnManagerRow.AllowColumnResizePropertyKey );
		}

		private static readonly object AllowColumnResizeChangedEventKey = new object();

		[Description( "Raised when the value of the AllowColumnResize property is changed" )]
		[Category( "Property Changed" )]
		public event EventHandler AllowColumnResizeChanged
		{
			add
			{
				this.AddHandler( ColumnManagerRow.AllowColumnResizeChangedEventKey, value );
			}

			remove
			{
				this.RemoveHandler( ColumnManagerRow.AllowColumnResizeChangedEventKey, value );
			}
		}

		protected virtual void OnAllowColumnResizeChanged( System.EventArgs e )
		{
			this.RaiseEvent( ColumnManagerRow.AllowColumnResizeChangedEventKey, e );
		}

		#endregion

		#region HotTracking Property

		private static readonly object HotTrackingPropertyKey = new object();

		[Description( "Indicates if hot tracking is enabled for the grid element." )]
		[Category( "Behavior" )]
		public bool HotTracking
		{
			// Resolution order is explicit value, then ambient value, then default. In this class
			// IsHotTrackingAmbient is true exactly when no value is stored, so the last branch is
			// reached only if a subclass overrides it.
			get
			{
				object value = this.GetPropertyValue( HotTrackingPropertyKey );

				if( value != GridElementBase.PropertyNotSetObject )
					return (bool)value;
				else if( this.IsHotTrackingAmbient )
					return this.AmbientHotTracking;
				else
					return this.DefaultHotTracking;
			}
			set
			{
				if( this.IsPropertyDefined( HotTrackingPropertyKey )
					&& value.Equals( this.GetPropertyValue( HotTrackingPropertyKey ) ) )
					return;

				// Unlike the other switches, no changed event is raised; the row is only
				// repainted.
				this.SetPropertyValue( HotTrackingPropertyKey, value );
				this.Invalidate();
			}
		}

		/// <summary>
		/// Returns the default here; subclasses can supply an inherited value instead.
		/// </summary>
		protected virtual bool AmbientHotTracking
		{
			get
			{
				return this.DefaultHotTracking;
			}
		}

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public virtual bool IsHotTrackingAmbient
		{
			get
			{
				return !this.IsPropertyDefined( HotTrackingPropertyKey );
			}
		}

		protected virtual bool DefaultHotTracking
		{
			get
			{
				return true;
			}
		}

		public void ResetHotTracking()
		{
			if( this.IsPropertyDefined( HotTrackingPropertyKey ) )
			{
				this.RemovePropertyValue( HotTrackingPropertyKey );
				this.Invalidate();
			}
		}

		private bool ShouldSerializeHotTracking()
		{
			return this.IsPropertyDefined( HotTrackingPropertyKey );
		}

		#endregion

		/// <summary>
		/// PaintBorders draws only the sides that this value gives a non-zero width.
		/// </summary>
		public override Borders Borders
		{
			get
			{
				return Borders.Empty;
			}
		}

		/// <summary>
		/// The header row never becomes the current row by default.
		/// </summary>
		protected override bool DefaultCanBeCurrent
		{
			get
			{
				return false;
			}
		}

		protected override bool DefaultShowTreeLine
		{
			get
			{
				return false;
			}
		}

		protected override Color DefaultBackColor
		{
			get
			{
				return Color.FromKnownColor( KnownColor.Control );
			}
		}

		/// <summary>
		/// Always false, so the row does not take its back color from an ambient source.
		/// </summary>
		public override bool IsBackColorAmbient
		{
			get
			{
				return false;
			}
		}

		protected internal sealed override System.Type CellType
		{
			get
			{
				return ColumnManagerCell.ColumnManagerCellType;
			}
		}

		protected override ShowFixedColumnSplitter DefaultShowFixedColumnSplitter
		{
			get
			{
				return ShowFixedColumnSplitter.Always;
			}
		}

		/// <summary>
		/// With OverrideUIStyle, the row layers its own back color, gradient and image, then a
		/// bevel with light top and left edges and a dark bottom edge. Otherwise the theme paints
		/// the header pane.
		/// </summary>
		protected internal override void PaintBackground( GridPaintEventArgs e )
		{
			StatelessVisualGridElementStyle style = e.DisplayVisualStyle;
			Graphics g = e.Graphics;
			Rectangle rect = e.ClientRectangle;

			if( style.OverrideUIStyle )
			{
				Color bakColor = style.BackColor;

				if( bakColor != Color.Transparent )
				{
					using( Brush solid = new SolidBrush( bakColor ) )
					{
						g.FillRectangle( solid, rect );
					}
				}

				GradientMap gradMap = e.DisplayVisualStyle.GetGradientMapCore();

				// A gradient is drawn only when stops exist; Horizontal mode maps to a horizontal
				// gradient and any other mode to a vertical one.
				if( gradMap.GradientStops.Count > 0 )
				{
					GradientStyle gradStyle;
					if( gradMap.GradientMode == UI.GradientMode.Horizontal )
						gradStyle = GradientStyle.Horizontal;
					else
						gradStyle = GradientStyle.Vertical;

					double[] offsets;
					Color[] offsetColors;
					gradMap.GetOffsetColorPairs( out offsets, out offsetColors );

					DrawTool.DrawGradientMap( g, rect, gradStyle, offsets, offsetColors );
				}

				Image backImage = style.BackgroundImage;
				if( backImage != null )
				{
					e.ClientRectangle.Inflate( -2, -2 );

					DrawTool.DrawImage( g, rect, backImage, style.BackgroundImageAlignment, (ImageStyle)style.BackgroundImageStyle, true, 1.0 );
				}

				// Bevel colors keep the back color's alpha. A fully transparent back color (A = 0)
				// would make the lines invisible, so they are forced opaque.
				Color lowColor = Color.FromArgb( bakColor.A, ControlPaint.LightLight( bakColor ) );
				if( lowColor.A == 0 )
				{
					lowColor = Color.FromArgb( 255, lowColor );
				}
				Color higColor = Color.FromArgb( bakColor.A, ControlPaint.Dark( bakColor ) );
				if( higColor.A == 0 )
				{
					higColor = Color.FromArgb( 255, higColor );
				}

				// The corners are inclusive pixel positions, hence the -1: a rectangle at (0,0) of
				// size 100x20 gives a bottom-right corner of (99,19).
				Point ptBottomLeft = new Point( rect.X, ( rect.Y + rect.Height ) - 1 );
				Point ptTopLeft = new Point( rect.X, rect.Y );
				Point ptTopRight = new Point( ( rect.X + rect.Width ) - 1, rect.Y );
				Point ptBottomRight = new Point( ( rect.X + rect.Width ) - 1, ( rect.Y + rect.Height ) - 1 );

				DrawTool.DrawSolidColorLines( g, ptBottomLeft, ptBottomRight, higColor );
				DrawTool.DrawSolidColorLines( g, ptTopLeft, ptTopRight, lowColor );

				// The left edge stops one pixel above the bottom so it does not overwrite the
				// first pixel of the dark bottom line.
				ptBottomLeft.Y--;

				DrawTool.DrawSolidColorLines( g, ptTopLeft, ptBottomLeft, lowColor );
			}
			else
			{
				Theme.PaintColumnHeaderPane( g, this.ClientRectangle, e.DisplayVisualStyle.ForeColor, e.DisplayVisualStyle.BackColor, e.DisplayVisualStyle.BackgroundImage, e.DisplayVisualStyle.BackgroundImageAlignment, e.DisplayVisualStyle.BackgroundImageStyle, 1.0 );
			}
		}

		/// <summary>
		/// Hot state is painted only on the custom-style path; no hot-state painting happens here
		/// on the theme path.
		/// </summary>
		protected internal override void PaintHotState( GridPaintEventArgs e )
		{
			if( e.DisplayVisualStyle.OverrideUIStyle )
			{
				base.PaintHotState( e );
			}
		}

		/// <summary>
		/// Borders sit outside DisplayRectangle. With Left = 10 and a 1-pixel left border, xLeft =
		/// 9. Bottom and right lie at the edge plus the width minus 1, drawn dark, while top and
		/// left are drawn light.
		/// </summary>
		protected internal override void PaintBorders( GridPaintEventArgs e )
		{
			Borders borders = this.Borders;
			if( ( borders.Bottom == 0 ) && ( borders.Left == 0 ) && ( borders.Right == 0 ) && ( borders.Top == 0 ) )
				return;

			Rectangle rect = e.DisplayRectangle;

			Color backColor = e.DisplayVisualStyle.BackColor;

			int yTop = rect.Top - borders.Top;
			int xLeft = rect.Left - borders.Left;
			int yBottom = ( rect.Bottom + borders.Bottom ) - 1;
			int xRight = ( rect.Right + borders.Right ) - 1;

			if( ( borders.Left != 0 ) || ( borders.Top != 0 ) )
			{
				using( Pen lightPen = new Pen( Color.FromArgb( backColor.A, ControlPaint.LightLight( backColor ) ) ) )
				{
					if( borders.Top != 0 )
						e.Graphics.DrawLine( lightPen, xLeft, yTop, xRight, yTop );

					if( borders.Left != 0 )
						e.Graphics.DrawLine( lightPen, xLeft, yTop, xLeft, yBottom );
				}
			}

			if( ( borders.Bottom != 0 ) || ( borders.Right != 0 ) )
			{
				using( Pen darkPen = new Pen( Color.FromArgb( backColor.A, ControlPaint.Dark( backColor ) ) ) )
				{
					if( borders.Bottom != 0 )
						e.Graphics.DrawLine( darkPen, xLeft, yBottom, xRight, yBottom );

					if( borders.Right != 0 )
						e.Graphics.DrawLine( darkPen, xRight, yTop, xRight, yBottom );
				}
			}
		}

		#region ColumnResize Drag Stuff
		/// <summary>
		/// Sentinel distinct from null and from every real column, marking a rejected drop position
		/// in m_targetColumn.
		/// </summary>
		private static readonly Column NoDropColumn = new Column();

		/// <summary>
		/// Ends a drag. It unhooks the source, makes a GroupByRow target clear its own drop state,
		/// closes the window, disposes the bitmap, stops auto-scroll and erases the drop line. Each
		/// step checks for null, so repeated calls do nothing extra.
		/// </summary>
		internal void ResetDropTarget()
		{
			if( m_dragSource != null )
			{
				VisualGridElement v = m_dragSource;
				v.MouseMove -= new MouseEventHandler( dragObject_MouseMove );
				v.MouseUp -= new MouseEventHandler( dragObject_MouseUp );
				m_dragSource = null;
			}
			if( null != m_dragTarget )
			{
				GroupByRow gbr = m_dragTarget as GroupByRow;
				// The field is cleared before the GroupByRow is told to reset.
				m_dragTarget = null;
				if( gbr != null )
				{
					gbr.ResetDropTarget();
				}
			}

			if( m_floatingCell != null )
			{
				m_floatingCell.Close();
				m_floatingCell = null;
			}

			if( null != m_dragBitmap )
			{
				m_dragBitmap.Dispose();
				m_dragBitmap = null;
			}

			GridControl gc = this.GridControl;
			if( gc != null )
			{
				gc.EndAutoScroll();
				gc.PaintManager.PaintDropLine( -1, Rectangle.Empty );
			}
		}

		/// <summary>
		/// The setter does not hook mouse events; the handlers only compare the event sender with
		/// this value.
		/// </summary>
		internal VisualGridElement CurrentDropSource
		{
			get
			{
				return m_dragSource;
			}
			set
			{
				m_dragSource = value;
			}
		}

		internal Point BeginDragPosition
		{
			get
			{
				return m_beginDragPosition;
			}
			set
			{
				m_beginDragPosition = value;
			}
		}

		/// <summary>
		/// Only header cells start a drag; other elements are ignored. The floating window takes
		/// the snapshot's size, or, when no snapshot exists, the cell size with its width capped at
		/// the grid control's width.
		/// </summary>
		internal void BeginDrag( VisualGridElement builtSource, Point mousePosition )
		{
			if( builtSource is ColumnManagerCell )
			{
				m_beginDragPosition = mousePosition;
				m_dragSource = builtSource;
				builtSource.MouseMove += new MouseEventHandler( dragObject_MouseMove );
				builtSource.MouseUp += new MouseEventHandler( dragObject_MouseUp );

				ColumnManagerCell c = (ColumnManagerCell)m_dragSource;
				int width = Math.Min( this.GridControl.Width, c.ClientRectangle.Width );
				int height = c.ClientRectangle.Height;

				GetCellSnapshot( c );

				if( null != m_dragBitmap )
				{
					width = m_dragBitmap.Width;
					height = m_dragBitmap.Height;
				}

				Color backColor = c.BackColor;

				m_floatingCell = new FloatingWindow( this.GridControl.FindForm() );
				// Only the RGB channels are copied, so the window background is opaque; its
				// transparency comes from Opacity alone.
				m_floatingCell.BackColor = Color.FromArgb( backColor.R, backColor.G, backColor.B );
				m_floatingCell.Opacity = FloatingCellAlphaFactor;
				m_floatingCell.Height = height;
				m_floatingCell.Width = width;
				// Stores where the pointer grabbed the cell, in the cell's own client coordinates.
				m_floatingCell.TranslationPoint = c.PointToClient( mousePosition );
				m_floatingCell.Paint += new PaintEventHandler( m_floatingCell_Paint );
				m_floatingCell.ShowWindow();
			}
		}

		/// <summary>
		/// Renders the idle-state cell into m_dragBitmap with a 1-pixel bevel. It returns without a
		/// snapshot for a null cell, empty bounds or no parent grid.
		/// </summary>
		private void GetCellSnapshot( ColumnManagerCell cell )
		{
			if( ( cell == null ) || ( cell.Bounds == Rectangle.Empty ) || ( this.ParentGrid == null ) )
				return;

			Rectangle bounds = cell.Bounds;
			// The content is 2 pixels smaller and shifted by (1,1) so a frame fits around it. An
			// 80x20 cell gets 78x18 of content, and its frame lines fall at -1 and 78 in shifted
			// coordinates, that is pixels 0 and 79.
			Rectangle rectTmp = new Rectangle( 0, 0, bounds.Width - 2, bounds.Height - 2 );

			using( Bitmap bmp = new Bitmap( bounds.Width, bounds.Height ) )
			{
				using( Graphics g = Graphics.FromImage( bmp ) )
				{
					g.TranslateTransform( 1, 1 );

					StatelessVisualGridElementStyle style = cell.GetDisplayVisualStyle( VisualGridElementState.Idle );

					GridPaintEventArgs args = new GridPaintEventArgs( g, new Point( 0, 0 ), rectTmp, rectTmp, style, rectTmp.Width, false );
					cell.PaintBackground( args );
					cell.PaintForeground( args );

					Color backColor = style.BackColor;
					using( Pen lightPen = new Pen( Color.FromArgb( backColor.A, ControlPaint.LightLight( backColor ) ) ) )
					{
						g.DrawLine( lightPen, -1, -1, rectTmp.Right, -1 );
						g.DrawLine( lightPen, -1, -1, -1, rectTmp.Bottom );
					}

					using( Pen darkPen = new Pen( Color.FromArgb( backColor.A, ControlPaint.Dark( backColor ) ) ) )
					{
						g.DrawLine( darkPen, -1, rectTmp.Bottom, rectTmp.Right, rectTmp.Bottom );
						g.DrawLine( darkPen, rectTmp.Right, -1, rectTmp.Right, rectTmp.Bottom );
					}

					// A clone is kept because bmp is disposed when the using block ends. On
					// OutOfMemoryException the field stays null, and the floating window then
					// fills itself with the highlight brush.
					try
					{
						m_dragBitmap = (Bitmap)bmp.Clone();
					}
					catch( OutOfMemoryException )
					{
						m_dragBitmap = null;
					}
				}
			}
		}

		/// <summary>
		/// Called on each drag move with a screen point. It moves the floating window, hit-tests
		/// the grid and chooses feedback by target type: a GroupByRow, a header cell, the fixed
		/// column splitter, or anything else, which gets the no-drop cursor.
		/// </summary>
		internal void SetDropTarget( Point dragPoint )
		{
			if( m_dragSource != null )
			{
				GridControl gc = this.GridControl;
				VisualGridElement target = null;

				if( m_floatingCell != null )
				{
					m_floatingCell.SetLocation( dragPoint );
				}

				if( NoDropCursor == null )
				{
					// The cursor is read from the resources of the assembly that holds GroupByRow.
					using( Stream noDropCursorSource = GroupByRow.GroupByRowType.Assembly.GetManifestResourceStream( "Xceed.Grid.Bitmaps.NoDrop.cur" ) )
					{
						if( noDropCursorSource != null )
						{
							NoDropCursor = new Cursor( noDropCursorSource );
						}
					}
				}

				if( gc != null )
				{
					target = gc.GetVisualGridElementAtPoint( gc.PointToClient( dragPoint ) );
					m_dragTarget = target;
					if( target != null )
					{
						// A GroupByRow drop is refused when that row already has a cell for this
						// source field of this same root grid, so a column cannot be grouped
						// twice.
						DetailGrid sourceGrid = m_dragSource.ParentGrid.SynchronizedRootGrid;
						if( target is GroupByRow )
						{
							GroupByRow gbr = (GroupByRow)target;

							if( m_dragSource is ColumnManagerCell )
							{
								ColumnManagerCell sourceCMC = (ColumnManagerCell)m_dragSource;
								Column sourceColumn = sourceCMC.ParentColumn;
								GroupByRow.GroupByCell[] gbc = gbr.GetCells();
								if( gbr.AllowGroupingModification &&
							   ( sourceColumn != null ) &&
							   sourceColumn.CanBeGrouped &&
							   ( gbr.CanHandle( sourceGrid, gbc ) ) )
								{
									bool sourceExistInGroupByRowTarget = false;
									foreach( GroupByRow.GroupByCell g in gbc )
									{
										if( ( g.RelatedGrid == sourceGrid ) && ( g.FieldName == sourceCMC.FieldName ) )
										{
											sourceExistInGroupByRowTarget = true;
											break;
										}
									}
									if( sourceExistInGroupByRowTarget )
									{
										Cursor.Current = NoDropCursor;
										gc.PaintManager.PaintDropLine( -1, Rectangle.Empty );
									}
									else
									{
										// A placeholder group cell is built from the source
										// column's field name and title, and the GroupByRow then
										// draws its own drop feedback.
										gbr.CurrentDraggedCell = new GroupByRow.GroupByCell( Rectangle.Empty, sourceCMC.ParentColumn.FieldName, sourceCMC.ParentColumn.Title, -1, sourceCMC.ParentGrid.SynchronizedRootGrid, -1 );
										gbr.CurrentDropSource = sourceCMC;
										gbr.SetDropTarget( dragPoint );
									}
								}
								else
								{
									Cursor.Current = NoDropCursor;
									gc.PaintManager.PaintDropLine( -1, Rectangle.Empty );
								}
							}
						}
						else if( target is ColumnManagerCell )
						{
							// The normal cursor is restored first; SetColumnTarget switches it to
							// the no-drop cursor if the position is rejected.
							Cursor.Current = gc.Cursor;

							ColumnManagerCell destinationCC = (ColumnManagerCell)target;
							ColumnManagerRow destinationCR = (ColumnManagerRow)destinationCC.ParentRow;

							// Reorder permission comes from the destination row and splitter
							// permission from the destination grid, not from this row.
							SetColumnTarget( target, destinationCC.ParentColumn, destinationCC.ParentGrid.FixedColumnSplitter.AllowRepositioning, destinationCR.AllowColumnReorder, dragPoint );
						}
						else if( target is FixedColumnSplitter )
						{
							FixedColumnSplitter fcs = ( target as FixedColumnSplitter );
							// A null target column tells SetColumnTarget and PerformDrop that the
							// drop is onto the splitter itself.
							SetColumnTarget( target, null, fcs.AllowRepositioning, this.AllowColumnReorder, dragPoint );
						}
						else
						{
							Cursor.Current = NoDropCursor;
							gc.PaintManager.PaintDropLine( -1, Rectangle.Empty );
						}
					}
					else
					{
						Cursor.Current = NoDropCursor;
						gc.PaintManager.PaintDropLine( -1, Rectangle.Empty );
					}
				}
			}
		}

		/// <summary>
		/// Applies the last recorded target and then always resets the drag in finally. A drop onto
		/// the source's own column changes nothing.
		/// </summary>
		internal void PerformDrop()
		{
			try
			{
				if( m_dragSource is ColumnManagerCell )
				{
					Column sourceCol = ( (ColumnManagerCell)m_dragSource ).ParentColumn;
					// NoDropColumn means the last SetColumnTarget call rejected the position.
					if( m_targetColumn != NoDropColumn )
					{
						if( ( m_dragTarget is ColumnManagerCell ) || ( m_dragTarget is FixedColumnSplitter ) )
						{
							// Columns are moved only within the same synchronized root grid.
							if( m_dragTarget.ParentGrid.SynchronizedRootGrid == m_dragSource.ParentGrid.SynchronizedRootGrid )
							{
								if( m_targetColumn != null )
								{

									if( m_targetColumn == sourceCol ) //same column
										return;

									if( !sourceCol.GetPaintableAssumingParentIsPaintable() )
										sourceCol.MakeVisible();

									// The index shifts assume the source is removed before it is
									// inserted. Source 5 dropped right of target 2 gets 3, and
									// left of it gets 2. Source 1 dropped right of target 4 gets
									// 4, and left of it gets 3.
									if( m_targetColumn.VisibleIndex < sourceCol.VisibleIndex )
									{
										if( m_moveToRightOfTarget )
											sourceCol.VisibleIndex = m_targetColumn.VisibleIndex + 1;
										else
											sourceCol.VisibleIndex = m_targetColumn.VisibleIndex;
									}
									else
									{
										if( m_moveToRightOfTarget )
											sourceCol.VisibleIndex = m_targetColumn.VisibleIndex;
										else
											sourceCol.VisibleIndex = m_targetColumn.VisibleIndex - 1;
									}

									// The source takes the target's Fixed state so it lands on the
									// same side of the splitter.
									if( sourceCol.Fixed != m_targetColumn.Fixed )
									{
										sourceCol.Fixed = m_targetColumn.Fixed;
									}
								}
								else
								{
									// Splitter drop: the right side moves the column to the first
									// scrolling position and unfixes it, and the left side places
									// it after the last fixed column and fixes it.
									ColumnList columns = sourceCol.ParentGrid.Columns;

									int originalVisibleIndex = sourceCol.VisibleIndex;
									int newVisibleIndex = 0;

									if( m_moveToRightOfTarget )
									{
										if( columns.PaintableScrollingColumnCount > 0 )
											newVisibleIndex = columns.GetScrollingColumnFromPaintIndex( 0 ).VisibleIndex;             //Scrolling should be the first on the right-hand side

										sourceCol.Fixed = false;
									}
									else
									{
										if( columns.PaintableFixedColumnCount > 0 )
											newVisibleIndex = columns.GetFixedColumnFromPaintIndex( columns.PaintableFixedColumnCount - 1 ).VisibleIndex + 1;

										sourceCol.Fixed = true;
									}

									//adjust new index for algorithm used in ColumnList.Move(in) overriden method
									if( newVisibleIndex > originalVisibleIndex )
									{
										sourceCol.VisibleIndex = newVisibleIndex - 1;
									}
									else
									{
										sourceCol.VisibleIndex = newVisibleIndex;
									}
								}
							}
						}
					}

					// A GroupByRow target does its own drop; this step runs even when
					// m_targetColumn is NoDropColumn.
					if( m_dragTarget is GroupByRow )
					{
						( (GroupByRow)m_dragTarget ).PerformDrop();
					}
				}
			}
			finally
			{
				this.ResetDropTarget();
			}
		}

		/// <summary>
		/// Draws the snapshot at the window origin, or fills the window with the highlight color
		/// when there is no snapshot.
		/// </summary>
		private void m_floatingCell_Paint( object sender, PaintEventArgs e )
		{
			if( ( m_dragSource is ColumnManagerCell ) && ( m_dragBitmap != null ) )
			{
				e.Graphics.DrawImageUnscaled( m_dragBitmap, 0, 0 );
			}
			else
			{
				e.Graphics.FillRectangle( SystemBrushes.Highlight, ( (Control)sender ).ClientRectangle );
			}
		}

		/// <summary>
		/// Converts the pointer to screen coordinates, updates auto-scroll and the drop target, and
		/// cancels the drag if no button is still held.
		/// </summary>
		private void dragObject_MouseMove( object sender, MouseEventArgs e )
		{
			if( this.CurrentDropSource == null )
				return;

			// Events from any element other than the drag source are treated as an internal error.
			if( this.CurrentDropSource != sender )
				throw new GridInternalException( "An unexpected MouseMove event was raised by an object other than the CurrentDropSource." );

			Point screenDragPoint = ( (VisualGridElement)sender ).PointToScreen( new Point( e.X, e.Y ) );
			this.CheckStratStopAutoScroll( screenDragPoint );
			this.SetDropTarget( screenDragPoint );

			if( e.Button == MouseButtons.None )
			{
				this.ResetDropTarget();
			}
		}

		private void dragObject_MouseUp( object sender, MouseEventArgs e )
		{
			if( this.CurrentDropSource == null )
				return;

			if( this.CurrentDropSource != sender )
				throw new GridInternalException( "An unexpected MouseUp event was raised by an object other than the CurrentDropSource." );

			// Only a left-button release drops; any other button cancels the drag.
			if( e.Button == MouseButtons.Left )
			{
				this.PerformDrop();
			}
			else
			{
				this.ResetDropTarget();
			}
		}

		private void CheckStratStopAutoScroll( Point screenDragPoint )
		{
			GridControl gc = this.GridControl;
			if( gc != null )
			{
				Point clientDragPoint = gc.PointToClient( screenDragPoint );
				gc.CheckStratStopAutoScroll( clientDragPoint );
			}
		}

		/// <summary>
		/// Finds the source column, either from a header cell or from a GroupByRow's dragged cell.
		/// It accepts the position only when reordering is allowed, the root grids match and the
		/// point lies over a header row or cell. Otherwise it records NoDropColumn and shows the
		/// no-drop cursor.
		/// </summary>
		private void SetColumnTarget( VisualGridElement target, Column targetColumn, bool allowFixedColumnSplitterRepositioning, bool allowColumnReorder, Point dragPoint )
		{
			Cursor.Current = target.GridControl.Cursor;
			Column sourceColumn = null;

			if( m_dragSource is ColumnManagerCell )
			{
				sourceColumn = ( (ColumnManagerCell)m_dragSource ).ParentColumn;
			}
			else if( m_dragSource is GroupByRow )
			{
				GroupByRow sourceGroupByRow = ( m_dragSource as GroupByRow );
				sourceColumn = sourceGroupByRow.CurrentDraggedCell.RelatedGrid.Columns[ sourceGroupByRow.CurrentDraggedCell.FieldName ];
			}

			PaintManager pm = this.GridControl.PaintManager;

			Point gridTargetPoint = target.PointToClient( dragPoint );
			Point absoluteCellPoint = target.ClientPointToGrid( gridTargetPoint );
			// The hit test runs again in grid coordinates through the PaintManager to confirm the
			// point is over a header row or cell.
			VisualGridElement targetElement = pm.GetVisualGridElementAtPoint( absoluteCellPoint.X, absoluteCellPoint.Y, true );

			if( allowColumnReorder &&
				sourceColumn != null &&
				sourceColumn.ParentGrid.SynchronizedRootGrid == target.ParentGrid.SynchronizedRootGrid &&
				( ( targetElement is ColumnManagerRow ) || ( targetElement is ColumnManagerCell ) ) )
			{
				Rectangle g = pm.GridBodyRectangle;
				Rectangle clientRect = pm.GetGridClientRectangle();

				Rectangle r = target.Bounds;

				//Determines if the dragged cell is located in the half left side or
				if( gridTargetPoint.X > ( r.Width / 2 ) )
				{
					//the half right side of the column manager cell
					if( r.Right < g.Right )
					{
						//meaning that there is already cell at that position, drop line should be painted 
						if( this.ValidateFixedColumnSplitterRepositioning( sourceColumn, targetColumn, false, allowFixedColumnSplitterRepositioning ) )
						{
							pm.PaintDropLine( r.Right, clientRect );
							m_targetColumn = targetColumn;
							m_moveToRightOfTarget = true;
							return;
						}
					}
					else
					{
						if( this.ValidateFixedColumnSplitterRepositioning( sourceColumn, targetColumn, true, allowFixedColumnSplitterRepositioning ) )
						{
							pm.PaintDropLine( r.Left, clientRect );
							m_targetColumn = targetColumn;
							m_moveToRightOfTarget = false;
							return;
						}
					}
				}
				else
				{
					//half left side of the column manager cell
					if( this.ValidateFixedColumnSplitterRepositioning( sourceColumn, targetColumn, true, allowFixedColumnSplitterRepositioning ) )
					{
						pm.PaintDropLine( r.Left, clientRect );
						m_targetColumn = targetColumn;
						m_moveToRightOfTarget = false;
						return;
					}
				}
			}

			// Reached when no branch accepted the position.
			m_targetColumn = NoDropColumn;
			Cursor.Current = NoDropCursor;
			pm.PaintDropLine( -1, Rectangle.Empty );
		}

		/// <summary>
		/// Returns true when splitter repositioning is allowed or the drop keeps the source's Fixed
		/// state. With no target column, fixedColumnIfNoTarget gives the state of the chosen side:
		/// true for left of the splitter, false for right.
		/// </summary>
		private bool ValidateFixedColumnSplitterRepositioning( Column sourceColumn, Column targetColumn, bool fixedColumnIfNoTarget, bool allowFixedColumnSplitterRepositioning )
		{
			if( targetColumn == null )
			{
				return ( sourceColumn.Fixed == fixedColumnIfNoTarget ) | allowFixedColumnSplitterRepositioning;
			}
			else
			{
				return ( targetColumn.Fixed == sourceColumn.Fixed ) | allowFixedColumnSplitterRepositioning;
			}
		}
		#endregion
	}
}
