using System;
using System.Windows.Forms;
using Xceed.Grid.Collections;
using Xceed.Grid;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
using Xceed.UI;
using Xceed.Utils.Drawing;

namespace Xceed.Grid
{
	[Designer( "Xceed.Grid.Design.ColumnManagerCellDesigner,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
	public class ColumnManagerCell : Cell
	{
		internal static readonly Type ColumnManagerCellType = typeof( ColumnManagerCell );

		/// <summary>
		/// All three are in pixels: the smallest width a resize may produce, the width of the edge
		/// zone that shows the resize cursor, and the distance the pointer must move before a press
		/// becomes a drag.
		/// </summary>
		private const int m_resizeColumnMinWidth = 3;
		private const int m_resizeCursorBoundary = 3;
		private const int m_mouseMoveThreshold = 3;

		private static readonly object HotTrackingPropertyKey = new object();
		private static readonly object MouseStatePropertyKey = new object();

		private Column m_columnToManipulate;
		private int m_validResizedWidth;
		private Point m_beginDragPosition = Point.Empty;
		private int m_startingLine;
		private int m_lineDifference;

		#region CONSTRUCTORS

		public ColumnManagerCell()
			: base()
		{
		}

		public ColumnManagerCell( string name )
			: this()
		{
			this.Initialize( name );
		}

		public void Initialize( string name )
		{
			base.Initialize( name );
		}

		protected ColumnManagerCell( ColumnManagerCell template )
			: base( template )
		{
		}

		protected internal ColumnManagerCell( Column parentColumn )
			: base( parentColumn )
		{
		}

		#endregion CONSTRUCTORS

		#region Public Properties

		#region HotTracking

		[Category( "Behavior" )]
		[Description( "Indicates if hot tracking is enabled for the grid element." )]
		public bool HotTracking
		{
			get
			{
				object value = this.GetPropertyValue( ColumnManagerCell.HotTrackingPropertyKey );

				if( value != GridElementBase.PropertyNotSetObject )
					return ( bool )value;

				if( this.IsHotTrackingAmbient )
					return this.AmbientHotTracking;

				return this.DefaultHotTracking;
			}

			set
			{
				// Writing the same explicit value again is ignored, which avoids a needless
				// repaint.
				if( this.IsPropertyDefined( ColumnManagerCell.HotTrackingPropertyKey ) && value.Equals( this.GetPropertyValue( ColumnManagerCell.HotTrackingPropertyKey ) ) )
					return;

				this.SetPropertyValue( ColumnManagerCell.HotTrackingPropertyKey, value );

				this.Invalidate();
			}
		}

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public virtual bool IsHotTrackingAmbient
		{
			get
			{
				return ( !this.IsPropertyDefined( ColumnManagerCell.HotTrackingPropertyKey ) );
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
			if( this.IsPropertyDefined( ColumnManagerCell.HotTrackingPropertyKey ) )
			{
				this.RemovePropertyValue( ColumnManagerCell.HotTrackingPropertyKey );
				this.Invalidate();
			}
		}

		private bool ShouldSerializeHotTracking()
		{
			return this.IsPropertyDefined( ColumnManagerCell.HotTrackingPropertyKey );
		}

		protected virtual bool AmbientHotTracking
		{
			get
			{
				// When not set explicitly, the value is taken from the parent row, which is
				// expected to be a ColumnManagerRow.
				if( this.ParentRow != null )
					return ((ColumnManagerRow)this.ParentRow).HotTracking;

				return this.DefaultHotTracking;
			}
		}

		#endregion

		#region MouseState

		protected ColumnManagerCellMouseState MouseState
		{
			get
			{
				object value = this.GetPropertyValue( ColumnManagerCell.MouseStatePropertyKey );

				if( value != GridElementBase.PropertyNotSetObject )
					return ( ColumnManagerCellMouseState )value;

				return ColumnManagerCellMouseState.Idle;
			}
		}

		private void SetMouseState( ColumnManagerCellMouseState mouseState )
		{
			// The Idle state is stored by removing the entry, not by saving a value. MouseState
			// returns Idle when nothing is stored.
			if( mouseState == ColumnManagerCellMouseState.Idle )
			{
				this.RemovePropertyValue( ColumnManagerCell.MouseStatePropertyKey );
				return;
			}
			this.SetPropertyValue( ColumnManagerCell.MouseStatePropertyKey, mouseState );
		}

		#endregion MouseState

		#region Borders

		public override Borders Borders
		{
			get
			{
				//Hide the column manager borders that the row might have defined
				//So the border of the ramaining column headers will not look weird
				return Borders.Empty;
			}
		}

		#endregion Borders

		#region ColumnManagerRowBackColor

		protected override Color AmbientBackColor
		{
			get
			{
				//This is the behavior only in the case of a base theme like WindowsXP for example.
				//Overriding the BackColor behavior is handle differently in the PaintBackground method.
				Row parentRow = this.ParentRow;
				// With a row background image or gradient the cell is transparent, so the row's
				// background shows through it.
				if( ( null != parentRow ) &&
				    ( ( null != parentRow.BackgroundImage ) || ( parentRow.GetGradientMapCore().GradientStops.Count != 0 ) ) )
				{
					return Color.Transparent;
				}

				return base.AmbientBackColor;
			}
		}

		#endregion ColumnManagerRowBackColor

		#region DefaultCellViewer

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected override ICellViewer DefaultCellViewer
		{
			get
			{
				return null;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		public override bool IsCellViewerAmbient
		{
			get
			{
				// Always return false.
				return false;
			}
		}

		#endregion

		#region VerticalAlignment

		[Browsable( false )]
		public override bool IsVerticalAlignmentAmbient
		{
			get
			{
				// Always return false.
				return false;
			}
		}

		protected override VerticalAlignment DefaultVerticalAlignment
		{
			get
			{
				return VerticalAlignment.Top;
			}
		}

		#endregion

		#endregion

		#region Protected methods

		protected internal override Cell CreateInstance()
		{
			return new ColumnManagerCell( this );
		}

		#endregion Protected methods

		#region Protected internal methods

		protected internal override int GetFittedDisplayHeight( AutoHeightMode mode, int cellDisplayWidth, Graphics graphics, bool printing )
		{
			Margins margins = Theme.ColumnHeaderMargins;

			// The header margins are removed before the text is measured and added back
			// afterwards, so the result covers the whole cell.
			cellDisplayWidth -= ( margins.Left + margins.Right );

			if( mode == AutoHeightMode.AllContent )
			{
				// We need to take some extra width (glyph).
				Column parentColumn = this.ParentColumn;
				if( ( parentColumn != null ) && ( parentColumn.SortDirection != SortDirection.None ) )
					cellDisplayWidth -= 13;
			}

			int displayHeight = base.GetFittedDisplayHeight( mode, cellDisplayWidth, graphics, printing );

			return displayHeight + margins.Top + margins.Bottom;
		}

		protected internal override int GetFittedDisplayWidth( AutoWidthMode mode, Graphics graphics, bool printing )
		{
			Margins margins = Theme.ColumnHeaderMargins;

			int totalMargin = margins.Left + margins.Right;

			Column parentColumn = this.ParentColumn;
			if( ( parentColumn != null ) && ( parentColumn.SortDirection != SortDirection.None ) )
				totalMargin += 13;

			int displayWidth = base.GetFittedDisplayWidth( mode, graphics, printing );

			return displayWidth + totalMargin;
		}

		protected internal override string GetDisplayTextCore()
		{
			Object value = this.Value;
			if( ( value == null ) || ( value == System.DBNull.Value ) )
			{
				return string.Empty;
			}

			return value.ToString();
		}

		protected sealed override void SetValue( object value )
		{
			if( value == null )
			{
				throw new ArgumentNullException( "value" );
			}

			string stringVal = value as string;
			if( stringVal == null )
			{
				// Only strings are accepted, because the value is stored as the column's Title and
				// not in the cell.
				throw new ArgumentOutOfRangeException( "value", value, "Only string values can be assigned to a ColumnManagerCell." );
			}

			Column column = this.ParentColumn;

			// We can assume that we have a valid parent column because
			// the row will not create a ColumnManagerCell that does not
			// have a ParentColumn defined.
			if( column == null )
			{
				throw new System.InvalidOperationException( "An attempt was made to set the value of a ColumnManagerCell that is not yet associated with a parent column." );
			}

			//Setting the title of a column will trigger updating all ColumnManagerCells associated with this column.
			column.Title = stringVal;
		}

		protected sealed override object GetValue()
		{
			Column column = this.ParentColumn;
			if( ( column == null ) )
			{
				return string.Empty;
			}

			return column.Title;
		}

		protected internal override void OnMouseEnter( EventArgs e )
		{
			base.OnMouseEnter( e );

			//Hot tracking effect needs that the header is completly redrawn
			this.Invalidate();
		}

		protected internal override void PaintBackground( GridPaintEventArgs e )
		{
			StatelessVisualGridElementStyle displayStyle = e.DisplayVisualStyle;

			//Get the display rectangle
			Rectangle displayRectangle = e.DisplayRectangle;
			Color backColor = displayStyle.BackColor;
			Graphics graphics = e.Graphics;
			Rectangle clientRectangle = e.DisplayRectangle;
			bool isThemeApplicable = ( displayStyle.OverrideUIStyle );
			bool hotTracking = this.HotTracking;

			Theme uiStyle;
			if( isThemeApplicable )
			{
				uiStyle = ThemeCache.WindowsClassic;

				// In the override style, the base class paints the BackColor first, and the
				// classic 3D edges are drawn on top of it.
				base.PaintBackground( e );
			}
			else
			{
				uiStyle = this.Theme;
			}

			// Are we paying attention to the mouse state?
			if( e.Printing )
				hotTracking = false;

			// Get the current state of the UI element
			ColumnManagerCellMouseState currentMouseState = this.MouseState;
			bool canBeDown = ( ( currentMouseState == ColumnManagerCellMouseState.MovingColumn ) || ( currentMouseState == ColumnManagerCellMouseState.ColumnPressed ) );

			// Get the current state of the UI element
			ColumnHeaderUIState uiState = ColumnManagerCell.GetCurrentState( e.Printing, this.RectangleToScreen( e.ClientRectangle ), this.ParentColumn, this.Alignment, hotTracking, canBeDown, this.IsMouseOver );

			//Calculate the label rectangle (the rectangle for text, image and glyph)
			Rectangle labelRectangle, glyphRectangle;
			uiStyle.CalculateColumnHeaderRectangles( clientRectangle, uiState, ( this.GridControl.RightToLeft == RightToLeft.Yes ), 8, out glyphRectangle, out labelRectangle );

			// RenderGrid doesn't want us to pass the RTL parameter to the PaintColumnHeader() calls; they're already in visual order.

			//Background
			if( isThemeApplicable )
			{
				if( !uiState.IsDown )
				{
					// A fully transparent BackColor would give invisible edges, so each edge
					// colour is forced to be opaque.
					Color brushColorLight = Color.FromArgb( (int)backColor.A, ControlPaint.LightLight( backColor ) );
					if( brushColorLight.A == 0 )
						brushColorLight = Color.FromArgb( 255, brushColorLight );

					Color brushColorDark = Color.FromArgb( (int)backColor.A, ControlPaint.Dark( backColor ) );
					if( brushColorDark.A == 0 )
						brushColorDark = Color.FromArgb( 255, brushColorDark );

					Point vLigth1 = new Point( clientRectangle.X, clientRectangle.Y + clientRectangle.Height - 1 );
					Point vLigth2 = new Point( clientRectangle.X, clientRectangle.Y );
					Point hLigth1 = new Point( clientRectangle.X, clientRectangle.Y );
					Point hLigth2 = new Point( clientRectangle.X + clientRectangle.Width - 1, clientRectangle.Y );
					Point hDark1 = new Point( clientRectangle.X + clientRectangle.Width - 1, clientRectangle.Y );
					Point hDark2 = new Point( clientRectangle.X + clientRectangle.Width - 1, clientRectangle.Y + clientRectangle.Height - 1 );

					if( uiState.IsFirst )
					{
						//The first header in a series
						DrawTool.DrawSolidColorLines( graphics, vLigth1, hDark2, brushColorDark );

						DrawTool.DrawSolidColorLines( graphics, hLigth1, hLigth2, brushColorLight );
						// The inner separators are shortened by 2 pixels at the top and 3 at the
						// bottom so they don't meet the outer frame. The exact offsets depend on
						// the header's position in the series.
						hDark2.Y -= 3;
						hDark1.Y += 2;
						DrawTool.DrawSolidColorLines( graphics, hDark1, hDark2, brushColorDark );
					}
					else if( uiState.IsMiddle )
					{
						//A header that is not first neither last in a series
						DrawTool.DrawSolidColorLines( graphics, vLigth1, hDark2, brushColorDark );

						DrawTool.DrawSolidColorLines( graphics, hLigth1, hLigth2, brushColorLight );
						vLigth1.Y -= 3;
						vLigth2.Y += 2;
						DrawTool.DrawSolidColorLines( graphics, vLigth2, vLigth1, brushColorLight );

						hDark2.Y -= 3;
						hDark1.Y += 2;
						DrawTool.DrawSolidColorLines( graphics, hDark1, hDark2, brushColorDark );
					}
					else if( uiState.IsLast )
					{
						//The last header in a series
						DrawTool.DrawSolidColorLines( graphics, vLigth1, hDark2, brushColorDark );

						DrawTool.DrawSolidColorLines( graphics, hLigth1, hLigth2, brushColorLight );
						vLigth1.Y -= 3;
						vLigth2.Y += 2;
						DrawTool.DrawSolidColorLines( graphics, vLigth2, vLigth1, brushColorLight );

						hDark2.Y -= 1;
						DrawTool.DrawSolidColorLines( graphics, hDark1, hDark2, brushColorDark );
					}
					else if( uiState.IsAlone )
					{
						//The only header in a series
						DrawTool.DrawSolidColorLines( graphics, vLigth1, hDark2, brushColorDark );

						DrawTool.DrawSolidColorLines( graphics, hLigth1, hLigth2, brushColorLight );
						DrawTool.DrawSolidColorLines( graphics, hDark1, hDark2, brushColorDark );
					}
				}
			}
			else
			{
				uiStyle.PaintColumnHeaderBackground( e.Graphics, clientRectangle, uiState, Color.Black, backColor, displayStyle.BackgroundImage, displayStyle.BackgroundImageAlignment, ( Xceed.UI.ImageStyle )displayStyle.BackgroundImageStyle, 1.0 );
			}

			//Labels
			uiStyle.PaintColumnHeader( e.Graphics, clientRectangle, uiState, Color.Black, backColor, null, ContentAlignment.TopLeft, 0, 1.0, glyphRectangle, labelRectangle );

			//Separator lines
			if( !uiState.IsDown && ( uiState.IsLast || uiState.IsAlone ) )
			{
				this.GridControl.PaintManager.DrawVerticalGridLine( e.Graphics, clientRectangle.Right - 1, clientRectangle.Top, clientRectangle.Height, 0 );
			}
		}

		protected internal override void PaintHotState( GridPaintEventArgs e )
		{
			//If we override the Ui,
			//Call the base method to ensure that we still use the BackColroOver if set
			StatelessVisualGridElementStyle visualStyle = e.DisplayVisualStyle;
			if( visualStyle.OverrideUIStyle )
			{
				base.PaintHotState( e );
				return;
			}

			//otherwise, check if the current theme is validated.
			if( this.Theme.Name.IndexOf( "Classic" ) > 0 )
				base.PaintHotState( e );
		}

		protected internal override void PaintForeground( GridPaintEventArgs e )
		{
			string displayText = this.GetDisplayTextCore();

			// An empty title draws nothing, which skips the cost of building a brush and a
			// StringFormat.
			if( displayText.Length == 0 )
				return;

			StatelessVisualGridElementStyle displayStyle = e.DisplayVisualStyle;

			Theme uiStyle = this.Theme;
			Color foreColor = displayStyle.ForeColor;

			// Are we paying attention to the mouse state?
			ColumnManagerCellMouseState currentMouseState = this.MouseState;
			bool canBeDown = ( ( currentMouseState == ColumnManagerCellMouseState.MovingColumn ) || ( currentMouseState == ColumnManagerCellMouseState.ColumnPressed ) );

			ColumnHeaderUIState uiState = ColumnManagerCell.GetCurrentState( e.Printing, this.RectangleToScreen( e.ClientRectangle ), this.ParentColumn, this.Alignment, this.HotTracking, canBeDown, this.IsMouseOver );

			Rectangle labelRectangle, glyphRectangle;

			uiStyle.CalculateColumnHeaderRectangles( e.DisplayRectangle, uiState, ( this.GridControl.RightToLeft == RightToLeft.Yes ), 8, out glyphRectangle, out labelRectangle );

			// RenderGrid doesn't want us to pass the RTL parameter to the PaintColumnHeader() call; it's already in visual order.

			using( Brush brush = new SolidBrush( foreColor ) )
			using( StringFormat stringFormat = this.GetStringFormat( displayStyle.HorizontalAlignment, displayStyle.VerticalAlignment, displayStyle.WordWrap, displayStyle.ClipPartialLine, displayStyle.Trimming ) )
			{
				e.Graphics.DrawString( displayText, displayStyle.Font, brush, labelRectangle, stringFormat );
			}
		}

		/// <summary>
		/// This handler is called whenever the user presses down one of the mouse buttons.
		/// </summary>
		/// <param name="e">A MouseEventArgs object that contains the event's data.</param>
		protected internal override void OnMouseDown( MouseEventArgs e )
		{
			try
			{
				// Only a lone left button starts a press, resize or drag. Any other button, or
				// another button held down at the same time, cancels whatever state is in
				// progress.
				if( e.Button == MouseButtons.Left && ( ( Control.MouseButtons & ~( MouseButtons.Left ) ) == 0 ) ) //only the left button is pressed
				{
					// just in case the user hasn't moved the mouse before the mouse down, let's rest the drop target here
					ColumnManagerRow columnHeader = this.ParentRow as ColumnManagerRow;
					if( columnHeader != null )
						columnHeader.ResetDropTarget();

					// We Capture the mouse so we can actually get the MouseUp event
					// along with resetting the state back to normal in all cases.
					// Note that this seems to be the right way to do this
					// because this will also capture the mouse for the parent row
					// and the parent GridControl, this way we are sure to pass
					// all mouse-related events to the correct cell.
					// Failure to Capture the mouse in this case can generate grid
					// painting problems because we don't get the MouseUp event
					this.Capture = true;

					// SetColumnState decides from the pointer position whether this press is a
					// resize (ResizerReady) or a plain press. The switch below depends on that
					// result.
					this.SetColumnState( this.ClientPointToGrid( new Point( e.X, e.Y ) ) );

					switch( this.MouseState )
					{
						case ColumnManagerCellMouseState.Idle:
							this.SetMouseState( ColumnManagerCellMouseState.ColumnPressed );
							m_beginDragPosition = new Point( e.X, e.Y );
							break;

						case ColumnManagerCellMouseState.ResizerReady:
							if( m_columnToManipulate != null )
							{
								// Start from the current width, so a press with no movement and
								// then a release leaves the width unchanged.
								m_validResizedWidth = m_columnToManipulate.Width;
								this.SetMouseState( ColumnManagerCellMouseState.ResizingColumn );
								Cursor.Current = Cursors.VSplit;

								if( this.ParentRow is ColumnManagerRow )
								{
									Point clientPoint = this.ClientPointToGrid( new Point( e.X, e.Y ) );
									Rectangle bounds = this.Bounds;
									int rightEdgeOfBody = Math.Min( bounds.Right, this.GridControl.PaintManager.GridBodyRectangle.Right ) - 1;

									m_lineDifference = 0;
									// Pressing near the right edge resizes this cell's own column.
									// The right edge is clipped to the grid body, so a header that
									// runs past the visible area can still be grabbed at its
									// visible edge.
									if( clientPoint.X > ( rightEdgeOfBody - m_resizeCursorBoundary ) )
									{
										m_startingLine = bounds.Right - 1;
										// When the header runs past the body, the line is already
										// measured from bounds.Right - 1, so no offset is applied.
										// Otherwise the offset keeps the line on the real edge
										// wherever inside the 3-pixel zone the press landed.
										if( ( bounds.Right - 1 ) > rightEdgeOfBody )
										{
											m_lineDifference = 0;
										}
										else
										{
											m_lineDifference = m_startingLine - clientPoint.X;
										}
									}
									else
									{
										// A press near the left edge resizes the previous column
										// chosen in SetColumnState. Its right edge is this cell's
										// left edge minus one.
										m_startingLine = bounds.Left - 1;
										m_lineDifference = m_startingLine - clientPoint.X;
									}

									this.SetResizingColumnWidthToMousePosition( clientPoint );
								}
							}
							break;
					}
				}
				else
				{
					this.ResetColumnState( true );
				}
			}
			finally
			{
				base.OnMouseDown( e );
				this.Invalidate();
			}
		}

		/// <summary>
		/// This handler is called whenever the user releases one of the mouse buttons.
		/// </summary>
		/// <param name="e">A MouseEventArgs object that contains the event's data.</param>
		protected internal override void OnMouseUp( MouseEventArgs e )
		{
			try
			{
				if( e.Button == MouseButtons.Left )
				{
					// reset parent row captured cell
					if( this.Capture )
						this.Capture = false;

					// The width is written to the column only once, on release, from the last
					// clamped value. It is not written on every move.
					if( ( m_columnToManipulate != null ) && ( this.MouseState == ColumnManagerCellMouseState.ResizingColumn ) )
					{
						m_columnToManipulate.Width = m_validResizedWidth;
					}
				}

				// This always runs, whichever button was released, so the state falls back to Idle
				// and any resizing line is erased before the hover state is worked out again.
				this.ResetColumnState( false );

				// if no mouse button, we can update the state of the cell
				if( Control.MouseButtons == MouseButtons.None )
					this.SetColumnState( this.ClientPointToGrid( new Point( e.X, e.Y ) ) );
			}
			finally
			{
				base.OnMouseUp( e );
				this.Invalidate();
			}
		}

		/// <summary>
		/// This handler is called whenever the user moves the mouse.
		/// </summary>
		/// <param name="e">A MouseEventArgs object that contains the event's data.</param>
		protected internal override void OnMouseMove( MouseEventArgs e )
		{
			try
			{
				Point clientPoint = this.ClientPointToGrid( new Point( e.X, e.Y ) );

				ColumnManagerRow parentHeader = (ColumnManagerRow)this.ParentRow;

				if( parentHeader != null )
				{
					ColumnManagerCellMouseState mouseState = this.MouseState;

					if( mouseState == ColumnManagerCellMouseState.ResizingColumn )
					{
						if( m_columnToManipulate != null )
						{
							Cursor.Current = Cursors.VSplit;

							this.SetResizingColumnWidthToMousePosition( clientPoint );
						}
					}
					else if( mouseState == ColumnManagerCellMouseState.ColumnPressed )
					{
						// Check if we need to upgrade to column drag operation
						if( ( Math.Abs( e.X - m_beginDragPosition.X ) > m_mouseMoveThreshold )
							|| ( Math.Abs( e.Y - m_beginDragPosition.Y ) > m_mouseMoveThreshold ) )
						{
							GridControl gridControl = this.GridControl;

							//We make sure that we are not disabling the MouseDown default behavior
							//because of a CancelMouseDown (the MouseDown verify that behavior).
							bool bValidationRequired = ( ( gridControl != null ) && gridControl.CanFocus && gridControl.CanSelect );
							if( bValidationRequired == false || gridControl.MouseDownFocusSucceeded )
							{
								this.SetMouseState( ColumnManagerCellMouseState.MovingColumn );
								// The start point is cleared once it is no longer needed, so a
								// later move cannot start a second BeginDrag.
								m_beginDragPosition = Point.Empty;

								parentHeader.BeginDrag( this, this.PointToScreen( new Point( e.X, e.Y ) ) );
							}
						}
					}
					else if( e.Button == MouseButtons.None )
					{
						// we are not in any special state, so we can detect head transitions and paint accordingly
						this.SetColumnState( clientPoint );
					}
				}
			}
			finally
			{
				base.OnMouseMove( e );
			}
		}

		/// <summary>
		/// This handler is called whenever the mouse leaves this GridElement.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> object that contains the event's data.</param>
		protected internal override void OnMouseLeave( EventArgs e )
		{
			try
			{
				this.ResetColumnState( true );
			}
			finally
			{
				base.OnMouseLeave( e );
				//Hot tracking effect needs that the header is completly redrawn
				this.Invalidate();
			}
		}

		/// <summary>
		/// This handler is called whenever the user clicks on this element.
		/// </summary>
		/// <param name="e">A MouseEventArgs object that contains the event's data.</param>
		protected internal override void OnClick( EventArgs e )
		{
			try
			{
				//this method can be called while the element is invisible.(TroubleTracker 17982, 18315)
				Column column = this.ParentColumn;
				// Sorting happens only when the click came from a plain press. Clicks that end a
				// resize or a column move leave the sort alone.
				if( ( column != null ) && column.CanBeSorted && ( this.MouseState == ColumnManagerCellMouseState.ColumnPressed ) )
				{
					this.SortColumn();
				}
			}
			finally
			{
				base.OnClick( e );
			}
		}

		protected internal override void OnDoubleClick( EventArgs e )
		{
			try
			{
				ColumnManagerCellMouseState mouseState = this.MouseState;

				// Because && binds tighter than ||, a ResizingColumn state passes this test even
				// when column resizing is turned off.
				if( ( ( ColumnManagerRow )this.ParentRow ).AllowColumnResize && m_columnToManipulate != null && mouseState == ColumnManagerCellMouseState.ResizerReady || mouseState == ColumnManagerCellMouseState.ResizingColumn )
				{
					GridControl gridControl = this.GridControl;
					// A graphics context is held open while widths are measured and is always
					// released in the finally block.
					if( gridControl != null )
						gridControl.PaintManager.GetGraphics();

					Cursor.Current = Cursors.WaitCursor;
					try
					{
						// The fitted width is clamped the same way as a drag: at least
						// max(MinWidth, 3), and at most MaxWidth unless that is -1. Only
						// m_validResizedWidth is set, and OnMouseUp writes it to the column.
						int newWidth = m_columnToManipulate.GetFittedWidth();
						int minimumWidth = Math.Max( m_columnToManipulate.MinWidth, m_resizeColumnMinWidth );
						int maximumWidth = m_columnToManipulate.MaxWidth;

						if( newWidth < minimumWidth )
							m_validResizedWidth = minimumWidth;
						else if( ( maximumWidth != -1 ) && ( newWidth > maximumWidth ) )
							m_validResizedWidth = maximumWidth;
						else
							m_validResizedWidth = newWidth;
					}
					finally
					{
						if( gridControl != null )
							gridControl.PaintManager.ReleaseGraphics();

						Cursor.Current = Cursors.Default;
					}
				}
			}
			finally
			{
				base.OnDoubleClick( e );
			}
		}

		#endregion Protected internal methods

		#region Internal methods

		internal override bool GetHotUIState()
		{
			if( this.IsMouseOver )
			{
				ColumnManagerRow row = (ColumnManagerRow)this.ParentRow;
				if( row != null )
					return row.HotTracking;
			}

			return false;
		}

		internal void SortColumn()
		{
			DetailGrid parentGrid = this.ParentGrid;
			Column parentColumn = this.ParentColumn;

			if( parentGrid != null && parentColumn != null && ( ( ColumnManagerRow )this.ParentRow ).AllowSort )
			{
				Cursor.Current = Cursors.WaitCursor;
				try
				{
					try
					{

						// The current row is committed first, but only when it belongs to the same
						// synchronized grid family, so that sorting does not move rows that hold
						// unsaved edits.
						MasterGrid masterGrid = parentGrid.GetRootGrid();
						if( null != masterGrid )
						{
							Row currentRow = masterGrid.CurrentRow;
							if( null != currentRow )
							{
								DetailGrid currentRowOwner = currentRow.ParentGrid;
								if( null != currentRowOwner && currentRowOwner.SynchronizedRootGrid == parentGrid.SynchronizedRootGrid )
									masterGrid.GridControl.CommitCurrentRowAndCell( currentRow );
							}
						}

						//Number 1 : - 15-08-2007 - TroubleTracker 24519    
						//Workaround, We perform the BeginInit/EndInit here because actually sorting column header
						//is the only case where there is more then one action on the column collections when
						//using the UI.
						parentGrid.BeginInit();
						try
						{
							// The default behaviour is to sort on the clicked column only.
							// If the user presses the Shift key while clicking a header, the previously
							// set sort columns are kept (provides for nested sorts).

							int columnSortIndex = parentColumn.SortIndex;
							SortedColumnList sortedColumns = parentGrid.SortedColumns;

							//The following will enable a user to add more than one or remove one when there are more then one
							//in the collection.
							//ie : More then one column is sorted by the user with the shift modifier.
							//     We could remove or add one column to the sorted collection as user defined sort.

							bool isShiftPressed = ( ( Control.ModifierKeys & Keys.Shift ) != 0 );

							// Without Shift, a new column, or any click while several columns are
							// sorted, replaces the whole sort with this column alone. Clicking the
							// only sorted column keeps it, so its direction can cycle.
							if( !isShiftPressed )
							{
								if( ( columnSortIndex == -1 ) || ( sortedColumns.Count > 1 ) )
								{
									sortedColumns.Clear();
								}
							}

							// Now update the clicked column to its next sort direction.
							// After this call, if the new sort direction is "Ascending" or "Descending",
							// that means that a new item was inserted into the SortedColumns list for that Column.
							// If the new sort direction is "None", the Column was removed from the SortedColumns
							// list, and is no longer involved in the sort process.
							switch( parentColumn.SortDirection )
							{
								case SortDirection.Ascending:
									{
										parentColumn.SortDirection = SortDirection.Descending;
										break;
									}
								case SortDirection.Descending:
									{
										parentColumn.SortDirection = SortDirection.None;
										break;
									}
								case SortDirection.None:
									{
										parentColumn.SortDirection = SortDirection.Ascending;
										break;
									}
								default:
									throw new GridInternalException( "The value of the ColumnManagerCell's parent column's SortDirection property is set to an unexpected value : " + parentColumn.SortDirection.ToString() + "." );

							}

						}
						finally
						{
							//Number 1 : - 15-08-2007 - TroubleTracker 24519 workaround.
							parentGrid.EndInit();
						}
					}
					catch( GridValidationException )
					{
					}
				}
				finally
				{
					Cursor.Current = Cursors.Default;
				}
			}


		}

		protected override string DefaultAccessibleDefaultActionDescription
		{
			get { return "Sort"; }
		}

		protected override string DefaultAccessibleDescription
		{
			get { return "Change the sort direction for this column"; }
		}

		[StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal override GridElementAccessibleObject CreateAccessibilityInstance()
		{
			return new ColumnManagerCellAccessibleObject( this );
		}

		#endregion Internal methods

		#region Internal Static methods

		[SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Use by other part of XGrid." )]
		internal static ColumnHeaderUIState GetCurrentState( bool printing, Rectangle bounds, Column parentColumn, System.Drawing.ContentAlignment alignment, bool hotTracking, bool canBeDown, bool isMouseOver )
		{
			int flags = 0;
			if( parentColumn != null )
			{
				// paintIndex counts from 1, so a value of 1 means the first painted column in its
				// section, fixed or scrolling.
				int paintIndex = parentColumn.PaintIndex + 1;
				DetailGrid parentGrid = parentColumn.ParentGrid;

				if( paintIndex == 1 )
				{
					if( parentColumn.Fixed )
					{
						// A single fixed column counts as Alone only if nothing follows it,
						// meaning no scrolling columns and no visible fixed-column splitter.
						// Otherwise it opens the series.
						if( parentGrid.Columns.PaintableFixedColumnCount == 1 )
						{
							if( ( parentGrid.Columns.PaintableScrollingColumnCount == 0 ) && ( !parentGrid.FixedColumnSplitter.GetPaintableAssumingParentIsPaintable() ) )
							{
								flags |= ColumnHeaderUIState.Alone;
							}
							else
							{
								flags |= ColumnHeaderUIState.First;
							}
						}
						else
						{
							flags |= ColumnHeaderUIState.First;
						}
					}
					else
					{
						// When the fixed splitter is visible, the first scrolling column is never
						// marked First, because the fixed section came before it.
						if( parentGrid.FixedColumnSplitter.GetPaintableAssumingParentIsPaintable() )
						{
							if( parentGrid.Columns.PaintableScrollingColumnCount == 1 )
								flags |= ColumnHeaderUIState.Last;
						}
						else
						{
							if( parentGrid.Columns.PaintableScrollingColumnCount == 1 )
							{
								flags |= ColumnHeaderUIState.Alone;
							}
							else
							{
								flags |= ColumnHeaderUIState.First;
							}
						}
					}
				}
				else
				{
					if( parentColumn.Fixed )
					{
						int count = parentGrid.Columns.PaintableFixedColumnCount;

						// The last fixed column is marked Last only when no scrolling columns or
						// splitter follow it. Otherwise it stays unflagged, which acts as a middle
						// header.
						if( paintIndex == count )
						{
							if( parentGrid.Columns.PaintableScrollingColumnCount == 0 && !parentGrid.FixedColumnSplitter.GetPaintableAssumingParentIsPaintable() )
								flags |= ColumnHeaderUIState.Last;
						}
						else if( paintIndex >= count )
						{
							flags |= ColumnHeaderUIState.Alone;
						}
					}
					else
					{
						int count = parentGrid.Columns.PaintableScrollingColumnCount;

						if( paintIndex == count )
						{
							flags |= ColumnHeaderUIState.Last;
						}
						else if( paintIndex >= count )
						{
							flags |= ColumnHeaderUIState.Alone;
						}
					}
				}

				SortDirection sortDirection = parentColumn.SortDirection;
				switch( sortDirection )
				{
					case SortDirection.Descending:
						flags |= ColumnHeaderUIState.SortDescending;
						break;
					case SortDirection.Ascending:
						flags |= ColumnHeaderUIState.SortAscending;
						break;
				}

				// The text side is set only when a sort glyph is shown, so the theme can place the
				// glyph opposite right-aligned text.
				if( sortDirection != SortDirection.None )
				{
					if( alignment == ContentAlignment.BottomRight || alignment == ContentAlignment.MiddleRight || alignment == ContentAlignment.TopRight )
					{
						flags |= ColumnHeaderUIState.TextRight;
					}
					else
					{
						flags |= ColumnHeaderUIState.TextLeft;
					}
				}
			}

			// Are we paying attention to the mouse state?
			if( !printing )
			{
				// Down means the left button is held while the cell is pressed or being moved. Hot
				// means no button is held, hot tracking is on and the pointer is over the cell.
				// Printing gets neither.
				if( ( Control.MouseButtons == MouseButtons.Left ) && ( canBeDown == true ) )
				{
					flags |= ColumnHeaderUIState.Down;
				}
				else if( hotTracking && ( Control.MouseButtons == MouseButtons.None ) )
				{
					if( isMouseOver )
					{
						flags |= ColumnHeaderUIState.Hot;
					}
				}
			}

			return new ColumnHeaderUIState( flags );
		}

		#endregion Internal Static methods

		#region Private methods

		private void SetColumnState( Point mousePoint )
		{
			// Don't modify the cell until we are done dragging or resizing
			switch( this.MouseState )
			{
				case ColumnManagerCellMouseState.ResizingColumn:
				case ColumnManagerCellMouseState.MovingColumn:
				case ColumnManagerCellMouseState.ColumnPressed:

					break;

				default:
					GridControl gridControl = this.GridControl;
					DetailGrid detailGrid = this.ParentGrid;
					Column parentColumn = this.ParentColumn;
					ColumnManagerRow ownerRow = this.ParentRow as ColumnManagerRow;

					if( gridControl != null && parentColumn != null && ownerRow != null )
					{
						//Check to know if it's possible to set the resizer state.
						if( ownerRow.AllowColumnResize )
						{
							Rectangle bounds = this.Bounds;
							int rightEdgeOfBody = Math.Min( bounds.Right, gridControl.PaintManager.GridBodyRectangle.Right ) - 1;

							// The last 3 pixels of the visible right edge form the resize zone. A
							// column whose MinWidth equals its MaxWidth can't be resized, so it
							// falls back to the normal state.
							if( mousePoint.X > ( rightEdgeOfBody - m_resizeCursorBoundary ) )
							{
								m_columnToManipulate = parentColumn;

								if( m_columnToManipulate != null && m_columnToManipulate.MaxWidth != m_columnToManipulate.MinWidth )
								{
									this.SetMouseState( ColumnManagerCellMouseState.ResizerReady );
									Cursor.Current = Cursors.VSplit;

									return;
								}
							}
							else if( mousePoint.X < ( bounds.Left + m_resizeCursorBoundary ) )
							{
								// since we need the left column's right side to trigger here, 
								// we need to go up one column and use that column 
								m_columnToManipulate = parentColumn.GetPreviousPaintableColumn();
								PaintManager paintManager = gridControl.PaintManager;
								int leftEdgeOfBody = paintManager.FirstFixedColumnLeftPosition( this.ParentGrid );

								if( m_columnToManipulate != null && m_columnToManipulate.MaxWidth != m_columnToManipulate.MinWidth && ( parentColumn.Fixed || ( parentColumn.PaintIndex != paintManager.GetFirstVisibleScrollingColumnPaintIndex( detailGrid ) ) ) )
								{
									this.SetMouseState( ColumnManagerCellMouseState.ResizerReady );
									Cursor.Current = Cursors.VSplit;

									return;
								}

							}
							else
							{
								m_columnToManipulate = null;
								this.SetMouseState( ColumnManagerCellMouseState.Idle );
								return;
							}
						}
						else
						{
							m_columnToManipulate = null;
							this.SetMouseState( ColumnManagerCellMouseState.Idle );
						}
					}
					break;
			}
		}

		private void ResetColumnState( bool resetDropTarget )
		{
			ColumnManagerCellMouseState mouseState = this.MouseState;

			// The drop target is kept when the row itself ended the move (resetDropTarget false on
			// mouse up). It is cleared only on cancel or leave.
			if( ( mouseState == ColumnManagerCellMouseState.MovingColumn ) && ( resetDropTarget == true ) )
			{
				ColumnManagerRow parentHeader = this.ParentRow as ColumnManagerRow;
				if( parentHeader != null )
					parentHeader.ResetDropTarget();
			}
			else if( mouseState == ColumnManagerCellMouseState.ResizingColumn )
			{
				// Passing -1 asks the paint manager to erase the resizing line. This has to happen
				// before m_columnToManipulate is cleared.
				this.PaintResizingLine( -1 );
				m_columnToManipulate = null;
			}

			m_beginDragPosition = Point.Empty;

			this.SetMouseState( ColumnManagerCellMouseState.Idle );
		}

		private void PaintResizingLine( int positionX )
		{
			GridControl gridControl = this.GridControl;

			if( gridControl == null )
				return;

			PaintManager paintManager = gridControl.PaintManager;

			if( paintManager == null )
				return;

			paintManager.PaintResizingLine( positionX, 1, false );
		}

		//UpperRight column fixed splitter position 460 
		//column with splitter 415,50 lower left 
		//mouse move here but should resize this column(left column, fixed) 410,100 
		//410+ m_lineDiff = 460
		//m_startingLine = 415
		//m_lineDiff = 40
		//m_validResizedWidth = width

		private void SetResizingColumnWidthToMousePosition( Point mousePoint )
		{
			// m_lineDifference carries the gap between the press point and the edge being dragged,
			// so the line starts on the edge, not under the cursor. Example: press at X=410 with
			// m_lineDifference=40 gives divider 450; with m_startingLine=415 and Width 100 the new
			// width is 100+(450-415)=135.
			int divider = mousePoint.X + m_lineDifference;
			int width = m_columnToManipulate.Width + ( divider - m_startingLine );

			int maxWidth = m_columnToManipulate.MaxWidth;
			int minWidth = Math.Max( m_columnToManipulate.MinWidth, m_resizeColumnMinWidth );

			// A MaxWidth of -1 means no upper limit. When the width is clamped, the divider moves
			// back by the same amount, so the painted line stays on the edge the clamped width
			// would give.
			if( ( width > maxWidth ) && ( maxWidth != -1 ) )
			{
				int difference = ( width - maxWidth );
				width = maxWidth;
				divider -= difference;
			}
			else if( width < minWidth )
			{
				// The floor is the larger of the column's MinWidth and m_resizeColumnMinWidth (3),
				// so a column can never be dragged narrower than 3 pixels.
				int difference = ( minWidth - width );
				width = minWidth;
				divider += difference;
			}

			// Only the clamped width is stored here. The column itself is not changed until
			// OnMouseUp applies m_validResizedWidth.
			m_validResizedWidth = width;

			this.PaintResizingLine( divider );
		}

		#endregion Private methods
		protected internal enum ColumnManagerCellMouseState : byte
		{
			Idle,
			ResizerReady,
			ResizingColumn,
			ColumnPressed,
			MovingColumn
		}
	}
}
