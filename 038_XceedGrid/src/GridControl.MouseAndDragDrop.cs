/*
 * Routes Windows Forms mouse, wheel, click and drag-and-drop events from the grid control to the
 * visual grid element under the pointer, which the paint manager's hit test finds. When no element
 * is there, or the element refuses drops, the base Control handlers run instead. Shared fields
 * record the element last hovered, the element last dragged over, the element holding capture, the
 * element pressed at mouse-down (held weakly) and the element that started an outgoing drag. Enter
 * and leave calls are made up whenever the hovered element changes, and cell editors are refreshed
 * at each change. Click and double-click replay the point stored through SetMouseClickEventArgs,
 * and they reach an element only if it is the one pressed at mouse-down. The rest of the class
 * handles validation on focus loss, tree-line drawing, resetting the current row and column,
 * selection by SelectionMode, error blinking driven by one shared timer, and horizontal
 * auto-scroll during drags.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing.Drawing2D;



using Xceed.Editors;
using Xceed.Grid.Editors;


using Xceed.Utils.Data;
using Xceed.Utils.Collections;
using Xceed.UI;
using Xceed.Validation;
using Xceed.Utils.Win32;

namespace Xceed.Grid
{
	public partial class GridControl : Xceed.UI.ThemedControl, System.ComponentModel.ISupportInitialize, ICellEditor, System.ICloneable
	{
		#region Drag&Drop Related Methods Addition

		/// <summary>
		/// Hands the drop to the element under the point when it accepts drops; otherwise the
		/// control's own DragDrop is raised. The drag-over record is cleared before dispatch, so no
		/// later leave is sent to that element once the drop has happened.
		/// </summary>
		protected override void OnDragDrop( DragEventArgs e )
		{
			// During or after disposal no hit test is attempted, and the event goes straight to
			// the base handler.
			if( this.Disposing || this.IsDisposed )
			{
				base.OnDragDrop( e );
				return;
			}

			// Drag event coordinates are in screen space, so they are converted to client space
			// before the paint manager hit test.
			Point p = this.PointToClient( new Point( e.X, e.Y ) );
			VisualGridElement gridElement = m_paintManager.GetVisualGridElementAtPoint( p );

			m_lastDragOverTarget = null;

			if( ( gridElement == null ) || ( !gridElement.AllowDrop ) )
			{
				base.OnDragDrop( e );
				return;
			}

			gridElement.OnDragDrop( e );
		}

		/// <summary>
		/// Records the entered element so that OnDragOver can notice moves onto other elements and
		/// OnDragLeave knows which element to notify. When nothing droppable is under the pointer,
		/// the record is left unchanged and the control itself gets the event.
		/// </summary>
		protected override void OnDragEnter( DragEventArgs e )
		{
			if( this.Disposing || this.IsDisposed )
			{
				base.OnDragEnter( e );
				return;
			}

			Point p = this.PointToClient( new Point( e.X, e.Y ) );
			VisualGridElement gridElement = m_paintManager.GetVisualGridElementAtPoint( p );

			if( ( gridElement == null ) || ( !gridElement.AllowDrop ) )
			{
				base.OnDragEnter( e );
				return;
			}

			m_lastDragOverTarget = gridElement;
			gridElement.OnDragEnter( e );
		}

		/// <summary>
		/// Sends the leave to the recorded element only if it still accepts drops. The record is
		/// cleared on both paths, so the next drag starts with no target.
		/// </summary>
		protected override void OnDragLeave( System.EventArgs e )
		{
			if( ( m_lastDragOverTarget == null ) || ( !m_lastDragOverTarget.AllowDrop ) )
			{
				base.OnDragLeave( e );
				m_lastDragOverTarget = null;
				return;
			}

			m_lastDragOverTarget.OnDragLeave( e );
			m_lastDragOverTarget = null;
		}

		/// <summary>
		/// A non-droppable element is treated as null, which means the control itself. When the
		/// target changes, the old target gets a leave (the base control, or the old element if it
		/// still accepts drops) and the new target gets an enter with this move's args; DragOver is
		/// not dispatched for that move. Example: moving from droppable cell A onto a non-droppable
		/// header calls A.OnDragLeave and then base.OnDragEnter.
		/// </summary>
		protected override void OnDragOver( DragEventArgs e )
		{
			if( this.Disposing || this.IsDisposed )
			{
				base.OnDragOver( e );
				return;
			}

			Point p = this.PointToClient( new Point( e.X, e.Y ) );
			VisualGridElement gridElement = m_paintManager.GetVisualGridElementAtPoint( p );

			if( ( gridElement != null ) && ( !gridElement.AllowDrop ) )
			{
				gridElement = null;
			}

			if( gridElement != m_lastDragOverTarget )
			{
				if( m_lastDragOverTarget == null )
				{
					base.OnDragLeave( System.EventArgs.Empty );
				}
				else if( m_lastDragOverTarget.AllowDrop )
				{
					m_lastDragOverTarget.OnDragLeave( System.EventArgs.Empty );
				}

				m_lastDragOverTarget = gridElement;

				if( gridElement == null )
				{
					base.OnDragEnter( e );
				}
				else
				{
					gridElement.OnDragEnter( e );
				}

				// The first event over a new target is delivered only as an enter; DragOver
				// resumes with the next move.
				return;
			}

			if( gridElement == null )
			{
				base.OnDragOver( e );
				return;
			}

			gridElement.OnDragOver( e );
		}

		/// <summary>
		/// While a drag started by DoGridElementDragDrop is running, cursor feedback and the
		/// continue-or-cancel decision (OnQueryContinueDrag below) are delegated to the element
		/// that started it.
		/// </summary>
		protected override void OnGiveFeedback( System.Windows.Forms.GiveFeedbackEventArgs e )
		{
			if( m_dragDropGridElement != null )
			{
				m_dragDropGridElement.OnGiveFeedback( e );
			}
			else
			{
				base.OnGiveFeedback( e );
			}
		}

		protected override void OnQueryContinueDrag( System.Windows.Forms.QueryContinueDragEventArgs e )
		{
			if( m_dragDropGridElement != null )
			{
				m_dragDropGridElement.OnQueryContinueDrag( e );
			}
			else
			{
				base.OnQueryContinueDrag( e );
			}
		}

		#endregion Drag&Drop Related Methods

		#region Mouse Related Methods

		/// <summary>
		/// The mouse overrides forward to internal Do* methods, so the same dispatch can also be
		/// called directly from elsewhere in the assembly.
		/// </summary>
		protected override void OnMouseDown( MouseEventArgs e )
		{
			this.DoMouseDown( e );
		}

		protected override void OnMouseMove( MouseEventArgs e )
		{
			this.DoMouseMove( e );
		}

		protected override void OnMouseUp( MouseEventArgs e )
		{
			this.DoMouseUp( e );
		}

		/// <summary>
		/// Stored click args are cleared, so a click replay never uses a point recorded before the
		/// pointer left. EventArgs carries no position, so the current cursor position is
		/// hit-tested. If the element differs from the remembered hover target, the old target gets
		/// a leave, editors are refreshed, and then the new element gets an enter. If the pointer
		/// is over no element, the hover record is cleared without a leave, and the control's own
		/// MouseEnter is raised.
		/// </summary>
		protected override void OnMouseEnter( System.EventArgs e )
		{
			if( this.IsDisposed || this.Disposing )
				return;

			m_lastMouseClickEventArgs = null;

			Point mousePoint = this.PointToClient( Control.MousePosition );
			VisualGridElement gridElement = m_paintManager.GetVisualGridElementAtPoint( mousePoint.X, mousePoint.Y );

			if( gridElement == null )
			{
				m_lastMouseMoveTarget = null;
				base.OnMouseEnter( e );
			}
			else
			{
				if( m_lastMouseMoveTarget != gridElement )
				{
					if( m_lastMouseMoveTarget != null )
					{
						m_lastMouseMoveTarget.OnMouseLeave( System.EventArgs.Empty );
					}

					m_lastMouseMoveTarget = gridElement;

					// The borrowed Graphics must be returned through ReleaseGraphics even if the
					// refresh throws. The same pattern is used wherever the hover target changes.
					if( m_paintManager != null )
					{
						Graphics graphics = m_paintManager.GetGraphics();

						try
						{
							m_rootGrid.CellEditorManagerCore.RefreshEditors( graphics );
						}
						finally
						{
							m_paintManager.ReleaseGraphics();
						}
					}

					gridElement.OnMouseEnter( System.EventArgs.Empty );
				}
			}
		}

		protected override void OnMouseLeave( System.EventArgs e )
		{
			// false marks a real leave of the control window, as opposed to a made-up leave used
			// only to recheck the hovered element.
			this.DoMouseLeave( e, false );
		}

		/// <summary>
		/// WM_MOUSEWHEEL is handled here and never reaches base.WndProc, so OnMouseWheel runs once,
		/// from here, with client coordinates. lParam packs the screen position as two signed
		/// 16-bit words, which the Point(int) constructor unpacks (low word X, high word Y). The
		/// high word of wParam is the signed wheel delta.
		/// </summary>
		protected override void WndProc( ref System.Windows.Forms.Message m )
		{
			const int WM_MOUSEWHEEL = 0x020A;

			if ( m.Msg == WM_MOUSEWHEEL )
			{
				System.Drawing.Point lparamScreen = new Point( ( int )m.LParam.ToInt64() );
				Point lparamClient = this.PointToClient( lparamScreen );
				int wheelDelta = ( int )m.WParam.ToInt64();

				// Example: wParam 0xFF880000 yields the high word 0xFF88, and the short cast turns
				// it into -120, one notch toward the user.
				wheelDelta = ( wheelDelta >> 16 ) & 0xffff;
                wheelDelta = (short)wheelDelta;
				this.OnMouseWheel( new MouseEventArgs( MouseButtons.None, 0, lparamClient.X, lparamClient.Y, wheelDelta ) );

				// A zero Result marks the message as handled.
				m.Result = IntPtr.Zero;
			}
			else
				base.WndProc( ref m );
		}

		/// <summary>
		/// Turns the wheel delta into repeated Scroll calls. nbLoop counts whole notches of 120, so
		/// any remainder is dropped and a delta below 120 scrolls nothing. Example: a delta of -240
		/// with 3 scroll lines per notch gives 2 * 3 = 6 calls to Scroll(Down). The base handler
		/// still runs afterwards, so MouseWheel subscribers are notified.
		/// </summary>
		protected override void OnMouseWheel( System.Windows.Forms.MouseEventArgs e )
		{
			if( this.IsDisposed || this.Disposing )
				return;

			if( e.Delta != 0 )
			{
				ScrollDirection direction;
				int nbLoop = Math.Abs( e.Delta ) / 120;

				if( SystemInformation.MouseWheelScrollLines == -1 )
				{
					// default windows behaviour : one page per mouse wheel click
					direction = ( e.Delta < 0 ) ? ScrollDirection.PageDown : ScrollDirection.PageUp;
				}
				else
				{
					direction = ( e.Delta < 0 ) ? ScrollDirection.Down : ScrollDirection.Up;
					nbLoop *= SystemInformation.MouseWheelScrollLines;
				}

				for( int i = 0; i < nbLoop; i++ )
				{
					this.Scroll( direction );
				}
			}

			base.OnMouseWheel( e );
		}

		protected override void OnClick( System.EventArgs e )
		{
			this.DoClick( e );
		}

		protected override void OnDoubleClick( System.EventArgs e )
		{
			this.DoDoubleClick( e );
		}

		/// <summary>
		/// The base click events carry no position, so the point comes from
		/// m_lastMouseClickEventArgs; without it, only the control's DoubleClick is raised. The
		/// event is dropped when the element now under that point is not the element pressed at
		/// mouse-down. A collected weak target reads as null, so it matches only an empty area.
		/// While a capture is active, only the capturing element can receive the event, and only if
		/// it was also the pressed element. Coordinates are translated into the element's own space
		/// through GridPointToClient.
		/// </summary>
		internal void DoDoubleClick( System.EventArgs e )
		{
			if( this.IsDisposed || this.Disposing )
				return;

			if( m_lastMouseClickEventArgs == null )
			{
				base.OnDoubleClick( e );
				return;
			}

			VisualGridElement element = m_paintManager.GetVisualGridElementAtPoint( m_lastMouseClickEventArgs.X, m_lastMouseClickEventArgs.Y );

            VisualGridElement target = m_weakGridElementOnMouseDown == null ? null : m_weakGridElementOnMouseDown.Target as VisualGridElement;
            
            if (target != element)
				return;

			if( this.CurrentCapture != null )
			{
				if( this.CurrentCapture == target )
				{
					Point pt = this.CurrentCapture.GridPointToClient( new Point( m_lastMouseClickEventArgs.X, m_lastMouseClickEventArgs.Y ) );
					MouseEventArgs args = new MouseEventArgs( m_lastMouseClickEventArgs.Button, m_lastMouseClickEventArgs.Clicks, pt.X, pt.Y, m_lastMouseClickEventArgs.Delta );
					this.CurrentCapture.OnDoubleClick( args );
				}

				return;
			}

			if( element == null )
			{
				// Subscribers receive the stored MouseEventArgs instead of e, so they can cast it
				// to read the button and position.
				base.OnDoubleClick( m_lastMouseClickEventArgs );
			}
			else
			{
				Point gridMousePoint = element.GridPointToClient( new Point( m_lastMouseClickEventArgs.X, m_lastMouseClickEventArgs.Y ) );
				MouseEventArgs args = new MouseEventArgs( m_lastMouseClickEventArgs.Button, m_lastMouseClickEventArgs.Clicks, gridMousePoint.X, gridMousePoint.Y, m_lastMouseClickEventArgs.Delta );
				element.OnDoubleClick( args );
			}
		}

		/// <summary>
		/// Same routing and matching rules as DoDoubleClick, but it raises Click.
		/// </summary>
		internal void DoClick( System.EventArgs e )
		{
			if( this.IsDisposed || this.Disposing )
				return;

			if( m_lastMouseClickEventArgs == null )
			{
				base.OnClick( e );
				return;
			}

			VisualGridElement element = m_paintManager.GetVisualGridElementAtPoint( m_lastMouseClickEventArgs.X, m_lastMouseClickEventArgs.Y );

            VisualGridElement target = m_weakGridElementOnMouseDown == null ? null : m_weakGridElementOnMouseDown.Target as VisualGridElement;

            if (target != element)
				return;

			if( this.CurrentCapture != null )
			{
				if( this.CurrentCapture == target )
				{
					Point pt = this.CurrentCapture.GridPointToClient( new Point( m_lastMouseClickEventArgs.X, m_lastMouseClickEventArgs.Y ) );
					MouseEventArgs args = new MouseEventArgs( m_lastMouseClickEventArgs.Button, m_lastMouseClickEventArgs.Clicks, pt.X, pt.Y, m_lastMouseClickEventArgs.Delta );
					this.CurrentCapture.OnClick( args );
				}

				return;
			}

			if( element == null )
			{
				base.OnClick( m_lastMouseClickEventArgs );
			}
			else
			{
				Point gridMousePoint = element.GridPointToClient( new Point( m_lastMouseClickEventArgs.X, m_lastMouseClickEventArgs.Y ) );
				MouseEventArgs args = new MouseEventArgs( m_lastMouseClickEventArgs.Button, m_lastMouseClickEventArgs.Clicks, gridMousePoint.X, gridMousePoint.Y, m_lastMouseClickEventArgs.Delta );
				element.OnClick( args );
			}
		}

		/// <summary>
		/// Handles both a real leave of the control and a made-up one (fakedElementLeave true).
		/// Stored click args are discarded in both cases. For a made-up leave, the control's own
		/// MouseLeave is never raised, and the hovered element gets its leave only if the cursor is
		/// now over a different element.
		/// </summary>
		internal void DoMouseLeave( System.EventArgs e, bool fakedElementLeave )
		{
			if( this.IsDisposed || this.Disposing )
				return;

			m_lastMouseClickEventArgs = null;

			if( m_lastMouseMoveTarget == null )
			{
				if( !fakedElementLeave )
				{
					base.OnMouseLeave( e );
				}
			}
			else
			{
				if( fakedElementLeave )
				{
					Point mousePoint = this.PointToClient( Control.MousePosition );
					VisualGridElement gridElement = this.GetVisualGridElementAtPoint( mousePoint );

					if( gridElement != m_lastMouseMoveTarget )
					{
						m_lastMouseMoveTarget.OnMouseLeave( System.EventArgs.Empty );
						m_lastMouseMoveTarget = null;
					}
				}
				else
				{
					// When the window under the cursor maps back to this grid through
					// EditorMessageFilter.GetGridControlToForwardMouse, the pointer is treated as
					// still over the grid and the element keeps its hover state.
					if( EditorMessageFilter.GetGridControlToForwardMouse(
						User32.WindowFromPoint( User32.POINT.FromPoint( Control.MousePosition ) ),
						this ) == null )
					{
						m_lastMouseMoveTarget.OnMouseLeave( System.EventArgs.Empty );
						m_lastMouseMoveTarget = null;
					}
				}
			}

			// If Windows has released mouse capture while an element still counts as captured, the
			// capture record is dropped through the setter.
			if( ( !this.Capture ) && ( this.CurrentCapture != null ) )
			{
				this.CurrentCapture = null;
			}

			// Editors are refreshed whenever no element is hovered after this call, even if none
			// was hovered before.
			if( ( m_lastMouseMoveTarget == null ) && ( m_paintManager != null ) )
			{
				Graphics graphics = m_paintManager.GetGraphics();

				try
				{
					m_rootGrid.CellEditorManagerCore.RefreshEditors( graphics );
				}
				finally
				{
					m_paintManager.ReleaseGraphics();
				}
			}
		}

		/// <summary>
		/// A captured element receives every mouse-up, wherever the pointer is, with coordinates
		/// translated into its space. Otherwise the element under the point gets the event, or the
		/// control does when there is no element.
		/// </summary>
		internal void DoMouseUp( MouseEventArgs e )
		{
			if( this.IsDisposed || this.Disposing )
				return;

			if( this.CurrentCapture != null )
			{
				Point pt = this.CurrentCapture.GridPointToClient( new Point( e.X, e.Y ) );
				MouseEventArgs args = new MouseEventArgs( e.Button, e.Clicks, pt.X, pt.Y, e.Delta );
				this.CurrentCapture.OnMouseUp( args );
				return;
			}

			VisualGridElement gridElement = m_paintManager.GetVisualGridElementAtPoint( e.X, e.Y );

			if( gridElement == null )
			{
				base.OnMouseUp( e );
			}
			else
			{
				Point gridMousePoint = gridElement.GridPointToClient( new Point( e.X, e.Y ) );
				MouseEventArgs args = new MouseEventArgs( e.Button, e.Clicks, gridMousePoint.X, gridMousePoint.Y, e.Delta );
				gridElement.OnMouseUp( args );
			}
		}

		/// <summary>
		/// A capture that Windows no longer holds is dropped first, so it cannot keep taking moves.
		/// While a capture is valid, moves go only to the capturing element and no enter or leave
		/// is produced. Otherwise, a change of hovered element sends a leave to the old target
		/// (element or control), updates the record, refreshes editors and sends an enter to the
		/// new target. The move itself is then dispatched, so the first move over a new element
		/// arrives as both an enter and a move.
		/// </summary>
		internal void DoMouseMove( MouseEventArgs e )
		{
			if( this.IsDisposed || this.Disposing )
				return;

			if( ( !this.Capture ) && ( this.CurrentCapture != null ) )
			{
				this.CurrentCapture = null;
			}

			if( this.CurrentCapture != null )
			{
				Point pt = this.CurrentCapture.GridPointToClient( new Point( e.X, e.Y ) );
				MouseEventArgs args = new MouseEventArgs( e.Button, e.Clicks, pt.X, pt.Y, e.Delta );
				this.CurrentCapture.OnMouseMove( args );
				return;
			}

			VisualGridElement gridElement = m_paintManager.GetVisualGridElementAtPoint( e.X, e.Y );

			if( gridElement != m_lastMouseMoveTarget )
			{
				if( m_lastMouseMoveTarget == null )
				{
					base.OnMouseLeave( System.EventArgs.Empty );
				}
				else
				{
					m_lastMouseMoveTarget.OnMouseLeave( System.EventArgs.Empty );
				}

				m_lastMouseMoveTarget = gridElement;

				if( m_paintManager != null )
				{
					Graphics graphics = m_paintManager.GetGraphics();

					try
					{
						m_rootGrid.CellEditorManagerCore.RefreshEditors( graphics );
					}
					finally
					{
						m_paintManager.ReleaseGraphics();
					}
				}

				if( gridElement == null )
				{
					base.OnMouseEnter( System.EventArgs.Empty );
				}
				else
				{
					gridElement.OnMouseEnter( System.EventArgs.Empty );
				}
			}

			if( gridElement == null )
			{
				base.OnMouseMove( e );
			}
			else
			{
				Point gridMousePoint = gridElement.GridPointToClient( new Point( e.X, e.Y ) );
				MouseEventArgs args = new MouseEventArgs( e.Button, e.Clicks, gridMousePoint.X, gridMousePoint.Y, e.Delta );
				gridElement.OnMouseMove( args );
			}
		}

		/// <summary>
		/// The pressed element is recorded before the capture check, so DoClick and DoDoubleClick
		/// can compare against it even when a capture takes the press. With a capture, focus is
		/// left alone and MouseDownFocusSucceeded keeps its previous value. Otherwise the control
		/// tries to take focus, unless it already contains focus or cannot focus or select, and
		/// records the result before dispatching the press.
		/// </summary>
		internal void DoMouseDown( MouseEventArgs e )
		{
			if( this.IsDisposed || this.Disposing )
				return;

			VisualGridElement gridElement = m_paintManager.GetVisualGridElementAtPoint( e.X, e.Y );

            if (gridElement == null)
            {
                m_weakGridElementOnMouseDown = null;
            }
            else
            {
                m_weakGridElementOnMouseDown = new System.WeakReference(gridElement);
            }


			if( this.CurrentCapture != null )
			{
				Point pt = this.CurrentCapture.GridPointToClient( new Point( e.X, e.Y ) );
				MouseEventArgs args = new MouseEventArgs( e.Button, e.Clicks, pt.X, pt.Y, e.Delta );
				this.CurrentCapture.OnMouseDown( args );
				return;
			}

			bool hasFocus = this.ContainsFocus;
			m_mouseDownFocusSucceeded = hasFocus;

			if( ( hasFocus == false ) && ( this.CanFocus ) && ( this.CanSelect ) )
			{
				m_mouseDownFocusSucceeded = this.Focus();
			}

			if( gridElement == null )
			{
				base.OnMouseDown( e );
			}
			else
			{
				Point gridMousePoint = gridElement.GridPointToClient( new Point( e.X, e.Y ) );
				MouseEventArgs args = new MouseEventArgs( e.Button, e.Clicks, gridMousePoint.X, gridMousePoint.Y, e.Delta );
				gridElement.OnMouseDown( args );
			}
		}

		#endregion Mouse Related Methods Addition

		/// <summary>
		/// Paint-manager layout resumes once a window handle exists and is suspended when the
		/// handle is destroyed; the suspend is skipped during disposal.
		/// </summary>
		protected override void OnHandleCreated( System.EventArgs e )
		{
			base.OnHandleCreated( e );
			m_paintManager.ResumeLayout();
		}

		protected override void OnHandleDestroyed( System.EventArgs e )
		{
			base.OnHandleDestroyed( e );

			if( ( !this.Disposing ) && ( !this.IsDisposed ) )
			{
				m_paintManager.SuspendLayout();
			}
		}

		/// <summary>
		/// Runs after the base Validating handlers, and only if they did not cancel. A focused cell
		/// editor, if any, is ended with EndEdit(true). A GridValidationException from that commit
		/// cancels the event, which keeps focus on the grid. Any other exception propagates.
		/// </summary>
		protected override void OnValidating( System.ComponentModel.CancelEventArgs e )
		{
			base.OnValidating( e );

			if( this.IsDisposed || this.Disposing )
				return;

			if( e.Cancel )
				return;

			try
			{
				if( m_rootGrid != null )
				{
					CellEditorManagerCore cellEditorManager = m_rootGrid.CellEditorManagerCore;

					if( ( cellEditorManager != null ) && ( cellEditorManager.FocusedEditor != null ) )
					{
						cellEditorManager.EndEdit( true );
					}
				}
			}
			catch( GridValidationException )
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Selected rows and the current row are repainted on focus entry here and on focus exit in
		/// OnLeave.
		/// </summary>
		protected override void OnEnter( System.EventArgs e )
		{
			if( ( !this.IsDisposed ) && ( !this.Disposing ) )
			{
				this.InvalidateSelectedRows();
			}

			base.OnEnter( e );
		}

		protected override void OnLeave( System.EventArgs e )
		{
			base.OnLeave( e );

			if( ( !this.IsDisposed ) && ( !this.Disposing ) )
			{
				this.InvalidateSelectedRows();
			}
		}

		/// <summary>
		/// Draws width pixels, from x to x + width - 1 inclusive, using TreeLinePen. For a dashed
		/// pen, dashOffset shifts the pattern for this call only and is subtracted again, so the
		/// pen keeps its original offset. A dashed line of width 1 or 2 is skipped when the
		/// combined offset is odd. Example: width 2 with pen offset 0 and dashOffset 1 gives offset
		/// 1, and 1 % 2 == 1, so nothing is drawn; width 3 always draws.
		/// </summary>
		internal void DrawHorizontalTreeLine( Graphics graphics, int x, int y, int width, int dashOffset )
		{
			if( width < 1 )
				return;

			Pen pen = this.TreeLinePen;
			if( pen.DashStyle == DashStyle.Solid )
			{
				graphics.DrawLine( pen, x, y, x + width - 1, y );
			}
			else
			{
				pen.DashOffset += dashOffset;
				if( ( width > 2 ) || ( pen.DashOffset % 2 != 1 ) )
				{
					graphics.DrawLine( pen, x, y, x + width - 1, y );
				}
				pen.DashOffset -= dashOffset;
			}
		}

		/// <summary>
		/// Vertical counterpart of DrawHorizontalTreeLine. Only a height of exactly 2 can be
		/// skipped on an odd combined offset, and the offset is restored the same way.
		/// </summary>
		internal void DrawVerticalTreeLine( Graphics graphics, int x, int y, int height, int dashOffset )
		{
			Pen pen = this.TreeLinePen;
			if( pen.DashStyle == DashStyle.Solid )
			{
				graphics.DrawLine( pen, x, y, x, y + height - 1 );
			}
			else
			{
				pen.DashOffset += dashOffset;
				if( ( height != 2 ) || ( pen.DashOffset % 2 != 1 ) )
				{
					graphics.DrawLine( pen, x, y, x, y + height - 1 );
				}
				pen.DashOffset -= dashOffset;
			}
		}

		/// <summary>
		/// Picks the leftmost paintable scrolling column of the current grid. If the current row is
		/// a cell row that allows cell navigation, the walk moves right through
		/// GetNextPaintableColumn until a cell is paintable and can be current. If it runs off the
		/// end, it falls back to the leftmost column. Example: A (CanBeCurrent false) then B gives
		/// B; if all are blocked, it gives A. With no current grid or no paintable scrolling
		/// columns, the current column is set to null.
		/// </summary>
		internal void ResetCurrentColumnToFirstPaintableColumn()
		{
			Column column = null;

			DetailGrid currentGrid = m_rootGrid.CurrentGrid;

			if( currentGrid != null )
			{
				Xceed.Grid.Collections.ColumnList columns = currentGrid.Columns;

				if( columns.PaintableScrollingColumnCount > 0 )
				{
					CellRow currentCellRow = m_rootGrid.CurrentRow as CellRow;

					// First start off with the left most column.
					column = columns.GetScrollingColumnFromPaintIndex( 0 );

					// Check if currentCellRow AllowCellNavigation is true after the grid property change.
					// If so, we want to make sure the current cell is a cell that can be current.
					// Normally this is used to handle view specific column positioning.
					if( ( currentCellRow != null ) && ( currentCellRow.AllowCellNavigation ) )
					{
						Cell cell = currentCellRow.Cells[ column.Index ];

						// See if the cell at this column can be the current cell.
						while( ( cell != null ) && ( ( cell.GetPaintableAssumingParentIsPaintable() == false )
							|| ( cell.CanBeCurrent == false ) ) )
						{
							column = column.GetNextPaintableColumn();
							cell = ( column == null ) ? null : currentCellRow.Cells[ column.Index ];
						}

						// Find the first cell the Row can use as the current cell.
						if( column == null )
						{
							column = columns.GetScrollingColumnFromPaintIndex( 0 );
						}
					}
				}
			}

			// Set the current column to the first column found.
			// This method of calling SetCurrentColumn internal is used because
			// it has the skipEnsurePaintableOnKeyNavigation set to true.
			m_rootGrid.SetCurrentColumn( column, true );
		}

		/// <summary>
		/// After the first visible body row is reset, the new current row is chosen by falling back
		/// in order: the first data row that can be current, any row that can be current, the first
		/// such fixed header row, then the first such fixed footer row. If all of these fail, null
		/// is passed to SetCurrentRow.
		/// </summary>
		internal void ResetFirstVisibleBodyRowAndCurrentRow()
		{
			m_paintManager.ResetFirstVisibleBodyRow();

			// Try to bring the first current able row into view.
			int currentLevel = 0;
			Row currentRow = null;

			m_rootGrid.CalculateFirstCurrentableDataRow( ref currentRow, ref currentLevel );

			// If no data rows can be current, try to bring the first row that can be current into view.
			// If there are no data rows in the grid, the first row should be the auto add row.
			if( currentRow == null )
			{
				// Reset because the previous lookup received the level by ref and may have written
				// to it.
				currentLevel = 0;
				currentRow = m_rootGrid.GetFirstRow( RowState.Currentable, ref currentLevel );
			}

			// will try to show the first fixed header row if any, if no data rows exist.
			if( currentRow == null )
			{
				currentRow = ( ( Xceed.Grid.Collections.IStructuredList )m_rootGrid.FixedHeaderRows ).GetFirstRow( RowState.Currentable, ref currentLevel );
				// For fixed header and footer rows, the level returned by GetFirstRow is replaced
				// with -1.
				currentLevel = -1;
			}

			// if no fixed header rows exists, will display the fixed footer rows
			if( currentRow == null )
			{
				currentRow = ( ( Xceed.Grid.Collections.IStructuredList )m_rootGrid.FixedFooterRows ).GetFirstRow( RowState.Currentable, ref currentLevel );
				currentLevel = -1;
			}

			// Set this grid's current row to the first row found.
			m_rootGrid.SetCurrentRow( currentRow, currentLevel, true );

			// Update the selection... SelectionMode.One, etc.
			if( m_rootGrid.CurrentRow != null )
			{
				m_rootGrid.RefreshSelectionAfterMove( Keys.None, Keys.None, m_rootGrid.CurrentRow );
			}
		}

		/// <summary>
		/// Only cell rows are committed through EndEdit; other row types and null are ignored.
		/// </summary>
		internal void CommitCurrentRowAndCell( Row currentRow )
		{
			CellRow currentCellRow = currentRow as CellRow;

			if( currentCellRow != null )
			{
				currentCellRow.EndEdit();
			}
		}

		/// <summary>
		/// DoDragDrop blocks until the drag ends. Meanwhile m_dragDropGridElement routes
		/// GiveFeedback and QueryContinueDrag to the source element, and the finally block clears
		/// it even if the drag throws.
		/// </summary>
		internal DragDropEffects DoGridElementDragDrop( VisualGridElement gridElement, object data, DragDropEffects allowedEffects )
		{
            if (gridElement == null)
                throw new ArgumentNullException("gridElement");

			try
			{
				m_dragDropGridElement = gridElement;
				return base.DoDragDrop( data, allowedEffects );
			}
			finally
			{
				m_dragDropGridElement = null;
			}
		}

		/// <summary>
		/// Each selected row except the current row is repainted, and then the current row is
		/// repainted once, whether or not it is selected, so it is never invalidated twice.
		/// </summary>
		internal void InvalidateSelectedRows()
		{
			foreach( Row row in m_rootGrid.SelectedRows )
			{
				if( m_rootGrid.CurrentRow != row )
				{
					row.Invalidate();
				}
			}

			if( m_rootGrid.CurrentRow != null )
			{
				m_rootGrid.CurrentRow.Invalidate();
			}
		}

		/// <summary>
		/// A nesting counter: InReadingBindingContext stays true while any Begin call is unmatched,
		/// so calls must be paired. Example: two Begin calls and one End call leave it true.
		/// </summary>
		internal void BeginBindingContextRead()
		{
			m_readingBindingContext++;
		}

		internal void EndBindingContextRead()
		{
			m_readingBindingContext--;
		}

		/// <summary>
		/// Applies selection rules for a change of current row. It returns true for the mouse
		/// shift-range, mouse control-toggle, plain reset (MultiExtended and One) and MultiSimple
		/// toggle branches. Keyboard shift-ranges, SelectionMode.None and cases where nothing
		/// changes return false.
		/// </summary>
		internal bool DoRowSelections( Row oldCurrentRow, Row newCurrentRow, Keys modifierKeys, bool rowChangedWithMouse )
		{
			if( this.IsDisposed || this.Disposing )
				return false;

			Xceed.Grid.Collections.SelectedRowList currentRows = m_rootGrid.SelectedRows;

			switch( m_rootGrid.SelectionMode )
			{
				case SelectionMode.MultiExtended:
					// Shift with the mouse: the anchor is the last row in SelectedRows, falling
					// back to the old current row and then to the new row; nothing happens if the
					// anchor is the new row. Example: with SelectedRows [r2, r5], Shift-clicking
					// r8 adds r5..r8. The state of the Control key is passed to InternalAddRange.
					if( ( modifierKeys & ( Keys.Shift ) ) == Keys.Shift )
					{
						if( rowChangedWithMouse )
						{
							int count = currentRows.Count;
							if( count != 0 )
							{
								oldCurrentRow = currentRows[ count - 1 ];
							}

							if( oldCurrentRow == null )
							{
								oldCurrentRow = newCurrentRow;
							}

							if( oldCurrentRow == newCurrentRow )
								break;

							currentRows.InternalAddRange( oldCurrentRow, newCurrentRow, ( ( modifierKeys & Keys.Control ) != 0 ) );
							return true;
						}
						else
						{
							// Shift with the keyboard: the range runs from the old current row to
							// the new one, and both must be non-null.
							if( ( oldCurrentRow == null ) || ( newCurrentRow == null ) )
								break;

							currentRows.InternalAddRange( oldCurrentRow, newCurrentRow, false );
							break;
						}
					}
					else if( ( modifierKeys & Keys.Control ) == Keys.Control )
					{
						if( ( rowChangedWithMouse == true )
							&& ( newCurrentRow.CanBeSelected ) )
						{
							newCurrentRow.IsSelected = !newCurrentRow.IsSelected;

							return true;
						}
					}
					else if( newCurrentRow != null )
					{
						// A plain move makes the selection just the new row, or empty if that row
						// cannot be selected.
						currentRows.ResetTo( newCurrentRow.CanBeSelected ? newCurrentRow : null );
						return true;
					}
					break;
				// Only mouse changes toggle a row here; keyboard moves change nothing.
				case SelectionMode.MultiSimple:
					if( rowChangedWithMouse && newCurrentRow.CanBeSelected )
					{
						newCurrentRow.IsSelected = !newCurrentRow.IsSelected;

						return true;
					}
					break;
				// With SelectionMode.None the selection is cleared on every call.
				case SelectionMode.None:
					currentRows.ResetTo( null );
					break;
				case SelectionMode.One:
					if( newCurrentRow != null )
					{
						currentRows.ResetTo( newCurrentRow.CanBeSelected ? newCurrentRow : null );
						return true;
					}
					break;
                default:
                    throw new GridInternalException("The value of the SelectionMode property is set to an unexpected value : " + this.SelectionMode.ToString() + ".");
			}

			return false;
		}

		/// <summary>
		/// Starts error blinking for a Cell, a RowSelector or a CellRow, tested in that order, when
		/// ErrorBehaviors enables blinking for that kind. Other element types, or kinds with
		/// blinking disabled, are ignored, and the NeverBlink style does nothing. AlwaysBlink sets
		/// the remaining count to Int32.MaxValue; any other style sets it to 8.
		/// </summary>
		internal void SetBlinkingErrorElement( VisualGridElement element )
		{
			ErrorBlinkStyle errorBlinkPattern = this.ErrorBlinkStyle;

			if( errorBlinkPattern == ErrorBlinkStyle.NeverBlink )
				return;

			bool handled = false;
			int blink = 8;
			if( errorBlinkPattern == ErrorBlinkStyle.AlwaysBlink )
			{
				blink = Int32.MaxValue;
			}

			ErrorBehaviors errorBehavior = this.ErrorBehaviors;

			Cell cell = element as Cell;
			if( cell != null )
			{
				if( ( errorBehavior & ErrorBehaviors.CellBlink ) != 0 )
				{
					cell.ErrorBlinkingRemaining = blink;
					handled = true;
				}
			}
			else
			{
				RowSelector selector = element as RowSelector;
				if( selector != null )
				{
					if( ( errorBehavior & ErrorBehaviors.RowSelectorBlink ) != 0 )
					{
						selector.ErrorBlinkingRemaining = blink;
						handled = true;
					}
				}
				else
				{
					CellRow row = element as CellRow;
					if( ( row != null ) && ( ( errorBehavior & ErrorBehaviors.RowBlink ) != 0 ) )
					{
						row.ErrorBlinkingRemaining = blink;
						handled = true;
					}
				}
			}

			// m_blinkingElement holds the shared Forms timer at index 0 and the blinking elements
			// after it. The list and the timer are created together for the first element, and the
			// timer ticks every RootGrid.ErrorBlinkRate ms into ErrorBlinkingElement_Tick. An
			// element already listed is not added again, although its count was reset above.
			if( handled )
			{
				int index = -1;

				// Create a timer if necessary
				if( m_blinkingElement == null )
				{
					m_blinkingElement = new ArrayList();
                    Timer timer = new System.Windows.Forms.Timer();
                    timer.Interval = this.RootGrid.ErrorBlinkRate;
					timer.Tick += new EventHandler( this.ErrorBlinkingElement_Tick );
					timer.Start();

					m_blinkingElement.Add( timer );
				}
				else
				{
					index = m_blinkingElement.IndexOf( element );
				}

				if( index == -1 )
				{
					m_blinkingElement.Add( element );
				}
			}

		}

		/// <summary>
		/// Does nothing when nothing is blinking or the element is not in the list.
		/// </summary>
		internal void RemoveBlinkingErrorElement( VisualGridElement element )
		{
			if( m_blinkingElement == null )
				return;

			int index = m_blinkingElement.IndexOf( element );

			if( index == -1 )
				return;

			this.RemoveBlinkingErrorElement( index );
		}

		/// <summary>
		/// Sets the element's count to 0, invalidates it and calls Update, so it repaints right
		/// away in its normal state. When only the timer is left (Count == 1), the timer is
		/// disposed and the list is dropped, so the next SetBlinkingErrorElement creates a new
		/// timer.
		/// </summary>
		private void RemoveBlinkingErrorElement( int elementIndex )
		{
			object element = m_blinkingElement[ elementIndex ];
			m_blinkingElement.RemoveAt( elementIndex );

			Cell cell = element as Cell;
			if( cell != null )
			{
				cell.ErrorBlinkingRemaining = 0;
				cell.Invalidate();
				base.Update();
			}
			else
			{
				RowSelector selector = element as RowSelector;
				if( selector != null )
				{
					selector.ErrorBlinkingRemaining = 0;
					selector.Invalidate();
					base.Update();
				}
				else
				{
					CellRow row = element as CellRow;
					if( row != null )
					{
						row.ErrorBlinkingRemaining = 0;
						row.Invalidate();
						base.Update();
					}
				}
			}

			if( m_blinkingElement.Count == 1 )
			{
				( ( Timer )m_blinkingElement[ 0 ] ).Dispose();
				m_blinkingElement = null;
			}
		}

		/// <summary>
		/// Stores the args that DoClick and DoDoubleClick replay; mouse enter and mouse leave clear
		/// them.
		/// </summary>
		internal void SetMouseClickEventArgs( MouseEventArgs e )
		{
			m_lastMouseClickEventArgs = e;
		}

		/// <summary>
		/// Flattens the visible rows into one array sized to their total: fixed headers, then body,
		/// then fixed footers. Without a paint manager it returns an empty array.
		/// </summary>
		internal Row[] GetDisplayedRows()
		{
			if( m_paintManager != null )
			{
				Row[] displayedRows = new Row[ m_paintManager.FixedHeaderVisibleRows.Count
					+ m_paintManager.BodyVisibleRows.Count
					+ m_paintManager.FixedFooterVisibleRows.Count ];

				int i = 0;

				Xceed.Grid.Collections.VisibleRowList rows = m_paintManager.FixedHeaderVisibleRows;
				int count = rows.Count;
				for( int j = 0; j < count; j++ )
				{
					displayedRows[ i ] = rows[ j ].Row;
					i++;
				}

				rows = m_paintManager.BodyVisibleRows;
				count = rows.Count;
				for( int j = 0; j < count; j++ )
				{
					displayedRows[ i ] = rows[ j ].Row;
					i++;
				}

				rows = m_paintManager.FixedFooterVisibleRows;
				count = rows.Count;
				for( int j = 0; j < count; j++ )
				{
					displayedRows[ i ] = rows[ j ].Row;
					i++;
				}


				return displayedRows;
			}

			return new Row[ 0 ];
		}

		/// <summary>
		/// Starts a 250 ms timer that calls AutoScrollTimer_Tick with the stored direction.
		/// AutoScrolling is true while this timer exists, and EndAutoScroll disposes it and sets
		/// the field to null.
		/// </summary>
		internal void BeginAutoScroll( ScrollDirection scrollDirection )
		{
			m_autoScrollTimer = new Timer();
			m_autoScrollTimer.Interval = 250;
			m_autoScrollTimer.Tick += new EventHandler( this.AutoScrollTimer_Tick );
			m_autoScrollDirection = scrollDirection;
			m_autoScrollTimer.Enabled = true;
		}

		internal void EndAutoScroll()
		{
			if( m_autoScrollTimer != null )
			{
				m_autoScrollTimer.Dispose();
				m_autoScrollTimer = null;
			}
		}

		/// <summary>
		/// Horizontal auto-scroll during a drag. When not already scrolling, a point within
		/// AutomaticScrollZone of the body's right edge starts a scroll to the right, and a point
		/// near the left edge starts one to the left (right is tested first). While scrolling, it
		/// stops only when the point is strictly inside both zone limits. Example: with a body from
		/// 0 to 500 and a zone of 20, x=490 starts Right, x=480 neither starts nor stops, and x=300
		/// stops. Moving straight into the left zone keeps the Right direction.
		/// </summary>
		internal void CheckStratStopAutoScroll( Point clientDragPoint )
		{
			Rectangle gridBodyRectangle = m_paintManager.GridBodyRectangle;

			if( !this.AutoScrolling )
			{
				if( clientDragPoint.X > gridBodyRectangle.Right - AutomaticScrollZone )
				{
					this.BeginAutoScroll( ScrollDirection.Right );
					return;
				}
				else if( clientDragPoint.X < gridBodyRectangle.Left + AutomaticScrollZone )
				{
					this.BeginAutoScroll( ScrollDirection.Left );
					return;
				}
			}
			else
			{
				if( ( clientDragPoint.X < gridBodyRectangle.Right - AutomaticScrollZone )
					&& ( clientDragPoint.X > gridBodyRectangle.Left + AutomaticScrollZone ) )
				{
					this.EndAutoScroll();
				}
			}
		}

		internal bool InReadingBindingContext
		{
			get
			{
				return m_readingBindingContext != 0;
			}
		}
		internal ScrollManager ScrollManager
		{
			get
			{
				return m_scrollManager;
			}
		}
		internal PaintManager PaintManager
		{
			get
			{
				return m_paintManager;
			}
		}

		internal PrintManager PrintManager
		{
			get
			{
				return m_printManager;
			}
		}

		internal MasterGrid RootGrid
		{
			get
			{
				return m_rootGrid;
			}
		}

		/// <summary>
		/// Setting null releases Windows mouse capture and leaves the hover state as it is. Setting
		/// an element takes capture and makes it the hover target. It gets an enter when a capture
		/// already existed or it was not already hovered, after a leave to a different previous
		/// hover target. Editors are refreshed in both branches. Example: capturing the cell
		/// already under the pointer, with no prior capture, only refreshes editors.
		/// </summary>
		internal VisualGridElement CurrentCapture
		{
			get
			{
				return m_currentCapture;
			}
			set
			{
				var oldCurrentCapture = m_currentCapture;
				m_currentCapture = value;

				if( value == null )
				{
					// The stale-capture checks in DoMouseMove and DoMouseLeave rely on Capture and
					// CurrentCapture agreeing.
					this.Capture = false;
					return;
				}

				bool mouseMoveTargetChanged = false;

				if( ( oldCurrentCapture != null )
					|| ( m_lastMouseMoveTarget != value ) )
				{
					mouseMoveTargetChanged = true;
				}

				this.Capture = true;

				if( mouseMoveTargetChanged )
				{
					if( ( m_lastMouseMoveTarget != null )
						&& ( m_lastMouseMoveTarget != value ) )
					{
						m_lastMouseMoveTarget.OnMouseLeave( System.EventArgs.Empty );
					}

					m_lastMouseMoveTarget = m_currentCapture;

					if( m_paintManager != null )
					{
						Graphics graphics = m_paintManager.GetGraphics();

						try
						{
							m_rootGrid.CellEditorManagerCore.RefreshEditors( graphics );
						}
						finally
						{
							m_paintManager.ReleaseGraphics();
						}
					}

					value.OnMouseEnter( System.EventArgs.Empty );
				}
				else
				{
					m_lastMouseMoveTarget = m_currentCapture;

					if( m_paintManager != null )
					{
						Graphics graphics = m_paintManager.GetGraphics();

						try
						{
							m_rootGrid.CellEditorManagerCore.RefreshEditors( graphics );
						}
						finally
						{
							m_paintManager.ReleaseGraphics();
						}
					}
				}
			}
		}

		internal bool MouseDownFocusSucceeded
		{
			get
			{
				return m_mouseDownFocusSucceeded;
			}
		}

		internal VisualGridElement LastMouseMoveTarget
		{
			get
			{
				return m_lastMouseMoveTarget;
			}
		}

		internal bool AutoScrolling
		{
			get
			{
				return m_autoScrollTimer != null;
			}
		}

		/// <summary>
		/// Setting swaps the container in the control's child collection: the old container is
		/// removed and the new one added, and null only removes.
		/// </summary>
		internal System.Windows.Forms.ContainerControl ViewerContainer
		{
			get
			{
				return m_viewerContainer;
			}
			set
			{
				if( m_viewerContainer != null )
				{
					this.Controls.Remove( m_viewerContainer );
				}

				m_viewerContainer = value;

				if( m_viewerContainer != null )
				{
					this.Controls.Add( m_viewerContainer );
				}
			}
		}
	}
}
