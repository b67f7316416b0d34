/*
 * Routes the control's mouse, wheel, drag-and-drop, focus and validation events to the
 * VisualGridElement under the pointer, found with m_paintManager.GetVisualGridElementAtPoint, and
 * converts grid coordinates to element coordinates with GridPointToClient before each dispatch.
 * Shared fields carry state between events: m_lastMouseMoveTarget and m_lastDragOverTarget
 * remember the hovered element so enter and leave calls can be simulated per element, and
 * CurrentCapture sends mouse input to one element no matter where the pointer is. DoMouseDown
 * stores a weak reference to the pressed element, and SetMouseClickEventArgs stores the click
 * arguments; DoClick and DoDoubleClick need both and replay the click only when the element under
 * the stored point is still the pressed one. The same partial class also draws tree lines, resets
 * the current row and column, applies row selection by SelectionMode, runs a shared error-blink
 * timer and starts or stops a horizontal auto-scroll timer.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;

using Xceed.Utils.Collections;
using Xceed.Utils.Win32;

namespace Xceed.Grid
{
	public partial class GridControl : Xceed.UI.ThemedControl, ISupportInitialize, ICellEditor, ICloneable
	{
		#region OnDragDrop Method
		/// <summary>
		/// Hands the drop to the element under the pointer if it accepts drops; otherwise the
		/// control's own handler runs.
		/// </summary>
		protected override void OnDragDrop( System.Windows.Forms.DragEventArgs e )
		{
			if( this.Disposing || this.IsDisposed )
			{
				base.OnDragDrop( e );
				return;
			}
			
			// DragEventArgs carries screen coordinates, so they are converted to client
			// coordinates before the hit test.
			Point pt = this.PointToClient( new Point( e.X, e.Y ) );
			VisualGridElement gridElement = m_paintManager.GetVisualGridElementAtPoint( pt );
			
			// Cleared before dispatch because the drop ends the drag session, so no stale target
			// is left for the next drag's OnDragOver or OnDragLeave.
			m_lastDragOverTarget = null;
			if( gridElement == null || ! gridElement.AllowDrop )
			{
				base.OnDragDrop( e );
				return;
			}
			gridElement.OnDragDrop( e );
		}
		#endregion

		#region OnDragEnter Method
		/// <summary>
		/// Records the accepting element so later OnDragOver and OnDragLeave calls can tell whether
		/// the pointer has moved to a different target.
		/// </summary>
		protected override void OnDragEnter(System.Windows.Forms.DragEventArgs e)
		{
			if( this.Disposing || this.IsDisposed )
			{
				base.OnDragEnter( e );
				return;
			}
			
			Point pt = this.PointToClient( new Point( e.X, e.Y ) );
			VisualGridElement gridElement = m_paintManager.GetVisualGridElementAtPoint( pt );
			
			if( gridElement == null || !gridElement.AllowDrop )
			{
				base.OnDragEnter( e );
				return;
			}
			m_lastDragOverTarget = gridElement;
			gridElement.OnDragEnter( e );
		}
		#endregion

		#region OnDragLeave Method
		/// <summary>
		/// AllowDrop is checked again because it may have changed since the enter; in that case, or
		/// with no target, the control's own leave handler runs instead.
		/// </summary>
		protected override void OnDragLeave(System.EventArgs e)
		{
			if( m_lastDragOverTarget == null || !m_lastDragOverTarget.AllowDrop )
			{
				base.OnDragLeave( e );
				m_lastDragOverTarget = null;
				return;
			}
			m_lastDragOverTarget.OnDragLeave( e );
			m_lastDragOverTarget = null;
		}

		/// <summary>
		/// Simulates enter and leave for each element during a drag, with an element whose
		/// AllowDrop is false treated as the grid itself (null). For example, moving from an empty
		/// area onto a cell that accepts drops calls base.OnDragLeave and then the cell's
		/// OnDragEnter. The next OnDragOver over the same cell goes to the cell's OnDragOver. The
		/// event that changes the target sends only an enter, not an over.
		/// </summary>
		protected override void OnDragOver( System.Windows.Forms.DragEventArgs e )
		{
			if( this.Disposing || this.IsDisposed )
			{
				base.OnDragOver( e );
				return;
			}
			
			Point pt = this.PointToClient( new Point( e.X, e.Y ) );
			VisualGridElement gridElement = m_paintManager.GetVisualGridElementAtPoint( pt );
			if( gridElement != null && !gridElement.AllowDrop )
			{
				gridElement = null;
			}
			if( gridElement != m_lastDragOverTarget )
			{
				// A null previous target means the grid itself was the target. A previous element
				// whose AllowDrop has since become false gets no leave call.
				if( m_lastDragOverTarget == null )
				{
					base.OnDragLeave( EventArgs.Empty );
				}
				else if( m_lastDragOverTarget.AllowDrop )
				{
					m_lastDragOverTarget.OnDragLeave( EventArgs.Empty );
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
			}
			else
			{
				if( gridElement == null )
				{
					base.OnDragOver( e );
				}
				else
				{
					gridElement.OnDragOver( e );
				}
			}
		}
		#endregion

		#region OnGiveFeedback Method

		/// <summary>
		/// While DoGridElementDragDrop is running, the element that started the drag handles
		/// feedback; otherwise the control does.
		/// </summary>
		protected override void OnGiveFeedback(System.Windows.Forms.GiveFeedbackEventArgs e)
		{
			if( m_dragDropGridElement != null )
			{
				m_dragDropGridElement.OnGiveFeedback( e );
				return;
			}
			base.OnGiveFeedback( e );
		}

		#endregion

		#region OnQueryContinueDrag Method

		/// <summary>
		/// Same routing as OnGiveFeedback: m_dragDropGridElement is non-null only during a
		/// DoDragDrop started by DoGridElementDragDrop.
		/// </summary>
		protected override void OnQueryContinueDrag(System.Windows.Forms.QueryContinueDragEventArgs e)
		{
			if( m_dragDropGridElement != null )
			{
				m_dragDropGridElement.OnQueryContinueDrag( e );
				return;
			}
			base.OnQueryContinueDrag( e );
		}

		#endregion

		#region OnMouseDown Method
		
		/// <summary>
		/// These overrides only delegate; the Do methods are internal so other code in the assembly
		/// can replay the same handling.
		/// </summary>
		protected override void OnMouseDown( MouseEventArgs e )
		{
			this.DoMouseDown( e );
		}

		#endregion

		#region OnMouseMove Method
		
		protected override void OnMouseMove( MouseEventArgs e )
		{
			this.DoMouseMove( e );
		}
		
		#endregion

		#region OnMouseUp Method
		
		protected override void OnMouseUp( MouseEventArgs e )
		{
			this.DoMouseUp( e );
		}
		
		#endregion

		#region OnMouseEnter Method
		/// <summary>
		/// Hit-tests at the current pointer position because EventArgs carries no coordinates. The
		/// base MouseEnter runs only when no element is under the pointer.
		/// </summary>
		protected override void OnMouseEnter(System.EventArgs e)
		{
			if( this.IsDisposed || this.Disposing )
				return;

			// Discards any click recorded before the pointer came back, so DoClick and
			// DoDoubleClick fall back to the base handlers until a new click is stored.
			m_lastMouseClickEventArgs = null;

			// Control.MousePosition is in screen coordinates; despite its name, screenPos holds
			// client coordinates after PointToClient.
			Point screenPos = this.PointToClient( Control.MousePosition );
			VisualGridElement gridElement = m_paintManager.GetVisualGridElementAtPoint( screenPos.X, screenPos.Y );

			if( gridElement == null )
			{
				m_lastMouseMoveTarget = null;

				base.OnMouseEnter(e);
				return;
			}
			
			if( m_lastMouseMoveTarget != gridElement )
			{
				if( m_lastMouseMoveTarget != null )
					m_lastMouseMoveTarget.OnMouseLeave( EventArgs.Empty );
				m_lastMouseMoveTarget = gridElement;

				// RefreshEditors runs after the hover target has changed and before the new
				// element's OnMouseEnter. The finally block makes sure each GetGraphics is paired
				// with ReleaseGraphics even if the refresh throws.
				if( m_paintManager != null )
				{
					Graphics graph = m_paintManager.GetGraphics();
					
					try
					{
						m_rootGrid.CellEditorManagerCore.RefreshEditors( graph );
					}
					finally
					{
						m_paintManager.ReleaseGraphics();
					}
				}
				
				gridElement.OnMouseEnter( EventArgs.Empty );
			}
		}
		#endregion

		#region OnMouseLeave Method
		
		/// <summary>
		/// False marks this as a real leave from the window, not an internal one.
		/// </summary>
		protected override void OnMouseLeave( EventArgs e )
		{
			this.DoMouseLeave( e, false );
		}

		#endregion

		#region WndProc Method

		/// <summary>
		/// Handles the message that is turned into an OnMouseWheel call here, instead of letting
		/// the base class process it. Returning without calling base.WndProc and with a zero Result
		/// keeps the event from being raised twice.
		/// </summary>
		protected override void WndProc( ref Message m )
		{
			switch( m.Msg )
			{
				case 0x020A:
					// LParam packs the screen x in its low 16 bits and y in its high 16 bits,
					// which is how the Point(int) constructor splits the value; it is then
					// converted to client coordinates.
					Point clientPoint = new Point( (int)(long)m.LParam );
					clientPoint = this.PointToClient( clientPoint );
					int delta = (int)(long)m.WParam;
					// The wheel delta is in the high 16 bits of WParam; the cast to short restores
					// its sign, so a high word of 0xFF88 becomes -120.
					delta = (short)((delta >> 16) & 0xFFFF);
					OnMouseWheel( new MouseEventArgs(
						MouseButtons.None, 0, clientPoint.X, clientPoint.Y, delta ) );
					m.Result = IntPtr.Zero;
					return;
			}
			base.WndProc( ref m );
		}
		
		#endregion

		#region OnMouseWheel Method
		
		/// <summary>
		/// Converts the delta into repeated Scroll calls. For example, a delta of -240 with
		/// MouseWheelScrollLines 3 gives lines = 2 * 3 = 6, so Down is scrolled six times. A delta
		/// smaller in size than 120, such as 60, gives 0 lines and does not scroll.
		/// </summary>
		protected override void OnMouseWheel( MouseEventArgs e )
		{
			if( this.IsDisposed || this.Disposing )
				return;

			if( e.Delta != 0 )
			{
				ScrollDirection direction;
				int lines = Math.Abs( e.Delta ) / 120;

				// A setting of -1 is treated as page scrolling, so each full unit of 120 scrolls
				// one page without multiplying.
				if( SystemInformation.MouseWheelScrollLines == -1 )
				{
					direction = ( e.Delta < 0 ) ?
						ScrollDirection.PageDown :
						ScrollDirection.PageUp;
				}
				else 
				{
					direction = ( e.Delta < 0 ) ?
						ScrollDirection.Down :
						ScrollDirection.Up;
					lines *= SystemInformation.MouseWheelScrollLines;
				}
				
				for( int i = 0; i < lines; ++i )
				{
					this.Scroll( direction );
				}
			}

			// The base handler still runs after scrolling, so MouseWheel event subscribers are
			// notified.
			base.OnMouseWheel( e );
		}
		
		#endregion

		#region OnClick Method
		
		protected override void OnClick( EventArgs e )
		{
			this.DoClick( e );
		}
		
		#endregion

		#region OnDoubleClick Method
		
		protected override void OnDoubleClick( EventArgs e )
		{
			this.DoDoubleClick( e );
		}
		
		#endregion

		#region DoDoubleClick method

		/// <summary>
		/// Replays a double-click using the stored m_lastMouseClickEventArgs, which hold grid
		/// coordinates. If the element under that point is not the one pressed in DoMouseDown, the
		/// event is dropped and neither the element nor the base handler sees it. When both are
		/// null, the base handler gets the stored arguments.
		/// </summary>
		internal void DoDoubleClick( EventArgs e )
		{
			if( this.IsDisposed || this.Disposing )
				return;

			if( m_lastMouseClickEventArgs == null )
			{
				base.OnDoubleClick( e );
				return;
			}

			VisualGridElement gridElementHit = m_paintManager.GetVisualGridElementAtPoint( m_lastMouseClickEventArgs.X, m_lastMouseClickEventArgs.Y );
			// A weak reference, so an element removed from the grid is not kept alive; if it has
			// been collected, Target is null and only a null hit matches.
			VisualGridElement gridElementMouseDown = ( m_weakGridElementOnMouseDown == null ) ? null : m_weakGridElementOnMouseDown.Target as VisualGridElement;

			if( gridElementMouseDown != gridElementHit )
				return;

			// With a capture active, only a captured element that is also the pressed element
			// receives the event; otherwise the event is dropped.
			if( this.CurrentCapture != null )
			{
				if( this.CurrentCapture == gridElementMouseDown )
				{
					// Element-relative coordinates replace the grid ones, while button, clicks and
					// delta are copied from the stored click.
					Point pt = this.CurrentCapture.GridPointToClient( new Point( m_lastMouseClickEventArgs.X, m_lastMouseClickEventArgs.Y ) );
					MouseEventArgs mouseEvent = new MouseEventArgs( m_lastMouseClickEventArgs.Button, m_lastMouseClickEventArgs.Clicks, pt.X, pt.Y, m_lastMouseClickEventArgs.Delta );
					this.CurrentCapture.OnDoubleClick( mouseEvent );
				}
			}
			else
			{
				if( gridElementHit == null )
				{
					base.OnDoubleClick( m_lastMouseClickEventArgs );
				}
				else
				{
					Point pt = gridElementHit.GridPointToClient( new Point( m_lastMouseClickEventArgs.X, m_lastMouseClickEventArgs.Y ) );
					MouseEventArgs mouseEvent = new MouseEventArgs( m_lastMouseClickEventArgs.Button, m_lastMouseClickEventArgs.Clicks, pt.X, pt.Y, m_lastMouseClickEventArgs.Delta );
					gridElementHit.OnDoubleClick( mouseEvent );
				}
			}
		}

		#endregion

		#region DoClick method

		/// <summary>
		/// Uses the same matching as DoDoubleClick: the stored click is replayed only when the
		/// element under it is still the element pressed at mouse down, and is dropped otherwise.
		/// </summary>
		internal void DoClick( EventArgs e )
		{
			if( this.IsDisposed || this.Disposing )
				return;

			if( m_lastMouseClickEventArgs == null )
			{
				base.OnClick( e );
				return;
			}
			
			VisualGridElement gridElementHit = m_paintManager.GetVisualGridElementAtPoint( m_lastMouseClickEventArgs.X, m_lastMouseClickEventArgs.Y );
			VisualGridElement gridElementMouseDown = ( m_weakGridElementOnMouseDown == null ) ? null : m_weakGridElementOnMouseDown.Target as VisualGridElement;
			
			if( gridElementMouseDown != gridElementHit )
				return;

			if( this.CurrentCapture != null )
			{
				if( this.CurrentCapture == gridElementMouseDown )
				{
					Point pt = this.CurrentCapture.GridPointToClient( new Point( m_lastMouseClickEventArgs.X, m_lastMouseClickEventArgs.Y ) );
					MouseEventArgs mouseEvent = new MouseEventArgs( m_lastMouseClickEventArgs.Button, m_lastMouseClickEventArgs.Clicks, pt.X, pt.Y, m_lastMouseClickEventArgs.Delta );
					this.CurrentCapture.OnClick( mouseEvent );
				}
			}
			else
			{
				if( gridElementHit == null )
				{
					base.OnClick( m_lastMouseClickEventArgs );
				}
				else
				{
					Point pt = gridElementHit.GridPointToClient( new Point( m_lastMouseClickEventArgs.X, m_lastMouseClickEventArgs.Y ) );
					MouseEventArgs mouseEvent = new MouseEventArgs( m_lastMouseClickEventArgs.Button, m_lastMouseClickEventArgs.Clicks, pt.X, pt.Y, m_lastMouseClickEventArgs.Delta );
					gridElementHit.OnClick( mouseEvent );
				}
			}
		}
		
		#endregion

		#region DoMouseLeave Method

		/// <summary>
		/// fakedElementLeave is true for internal calls that ask whether the hovered element is
		/// still under the pointer; false for a real leave of the control window. The stored click
		/// arguments are cleared in both cases.
		/// </summary>
		internal void DoMouseLeave( EventArgs e, bool fakedElementLeave )
		{
			if( this.IsDisposed || this.Disposing )
				return;
				
			m_lastMouseClickEventArgs = null;

			if( m_lastMouseMoveTarget == null )
			{
				//When the mouse is outside the grid, we need to call OnMouseLeave only in the 
				//real Grid.OnMouseLeave case that is the scenario 2 :
				//1. Mouse is imovibile above the grid, no element is returned in OnMouseMove
				//2. Mouse leaves the grid: Grid.OnMouseLeave is called
				//3. User do something that create mouse move like an alert or a messagebox, report preview, etc
				//4. Mouse is brought back down over the grid and an element is returned
				//5. We call OnMouseLeave at Step 2, so it is only called once.
				//In a case of an internal call (from Editor Manager for exemple) we simply ignore it.

				if( ! fakedElementLeave )
					base.OnMouseLeave( e );
			}
			else //When we have a target
			{
				if( fakedElementLeave )
				{
					// For an internal call, the hover target is left only if the pointer is now
					// over a different element or over none.
					VisualGridElement visual = this.GetVisualGridElementAtPoint( this.PointToClient( Control.MousePosition ) );
					
					if( visual != m_lastMouseMoveTarget )
					{
						m_lastMouseMoveTarget.OnMouseLeave( EventArgs.Empty );
						m_lastMouseMoveTarget = null;
					}
				}
				else //real OnMouseLeave, we need to check if any cell editor from the grid has the mouse over it
				{
					//user starts dragging and then move over a cell editor, the OnMouseLeave will not be called on the grid
					//so we need to check that

					Xceed.Utils.Win32.User32.POINT screenPoint = Xceed.Utils.Win32.User32.POINT.FromPoint( Control.MousePosition );
					// For a real leave, the window under the cursor is found through Win32. If
					// EditorMessageFilter reports a grid that mouse input should be forwarded to,
					// the hover target is kept; only the first grid in the returned array is
					// checked.
					IntPtr mouseHooverWindow = Xceed.Utils.Win32.User32.WindowFromPoint( screenPoint );
					GridControl[] forwardMouseGridControls = EditorMessageFilter.GetGridControlToForwardMouse( mouseHooverWindow, this );
					GridControl forwardMouseGridControl = ( ( forwardMouseGridControls != null ) && ( forwardMouseGridControls.Length > 0 ) ) ? forwardMouseGridControls[ 0 ] : null;

					if( forwardMouseGridControl == null )
					{
						m_lastMouseMoveTarget.OnMouseLeave( EventArgs.Empty );
						m_lastMouseMoveTarget = null;
					}
				}
			}
			
			// The window can lose mouse capture while CurrentCapture is still set; that element is
			// dropped here, which also sets Capture to false.
			if( ! this.Capture && this.CurrentCapture != null )
			{
				this.CurrentCapture = null;
			}
			
			// Editors are refreshed only when no hover target remains after the leave.
			if( m_lastMouseMoveTarget == null && m_paintManager != null )
			{
				Graphics graph = m_paintManager.GetGraphics();
				
				try
				{
					m_rootGrid.CellEditorManagerCore.RefreshEditors( graph );
				}
				finally
				{
					m_paintManager.ReleaseGraphics();
				}
			}
		}
		#endregion

		#region DoMouseUp Method

		/// <summary>
		/// A captured element gets the mouse-up wherever the pointer is; capture is not released
		/// here. Without capture, the element under the pointer gets it, or the base handler if
		/// there is none.
		/// </summary>
		internal void DoMouseUp( MouseEventArgs e )
		{
			if( this.IsDisposed || this.Disposing )
				return;

			if( this.CurrentCapture != null )
			{
				Point pt = this.CurrentCapture.GridPointToClient( new Point( e.X, e.Y ) );
				MouseEventArgs mouseEvent = new MouseEventArgs( e.Button, e.Clicks, pt.X, pt.Y, e.Delta );
				this.CurrentCapture.OnMouseUp( mouseEvent );
				return;
			}

			VisualGridElement gridElement = m_paintManager.GetVisualGridElementAtPoint( e.X, e.Y );
			if( gridElement == null )
			{
				base.OnMouseUp( e );
			}
			else
			{
				Point pt = gridElement.GridPointToClient( new Point( e.X, e.Y ) );
				MouseEventArgs mouseEvent = new MouseEventArgs( e.Button, e.Clicks, pt.X, pt.Y, e.Delta );
				gridElement.OnMouseUp( mouseEvent );
			}
		}

		#endregion

		#region DoMouseMove Method

		/// <summary>
		/// Keeps m_lastMouseMoveTarget current in this order: leave the old target, store the new
		/// one, refresh editors, enter the new target, then send the move. For example, going from
		/// cell A to cell B calls A.OnMouseLeave, B.OnMouseEnter and then B.OnMouseMove. Going from
		/// an element to empty grid area calls base.OnMouseEnter, so the control's own enter and
		/// leave events also fire as the pointer crosses elements.
		/// </summary>
		internal void DoMouseMove( MouseEventArgs e )
		{
			if( this.IsDisposed || this.Disposing )
				return;

			// Capture may have been taken away from the window; a stale CurrentCapture is cleared
			// so the move is hit-tested normally.
			if( ! this.Capture && this.CurrentCapture != null )
			{
				this.CurrentCapture = null;
			}
				
			if( this.CurrentCapture != null )
			{
				Point pt = this.CurrentCapture.GridPointToClient( new Point( e.X, e.Y ) );
				MouseEventArgs mouseEvent = new MouseEventArgs( e.Button, e.Clicks, pt.X, pt.Y, e.Delta );
				this.CurrentCapture.OnMouseMove( mouseEvent );
				return;
			}

			VisualGridElement gridElement = m_paintManager.GetVisualGridElementAtPoint( e.X, e.Y );
			
			if( m_lastMouseMoveTarget != gridElement )
			{
				if( m_lastMouseMoveTarget == null )
					base.OnMouseLeave( EventArgs.Empty );
				else
					m_lastMouseMoveTarget.OnMouseLeave( EventArgs.Empty );

				m_lastMouseMoveTarget = gridElement;

				if( m_paintManager != null )
				{
					Graphics graph = m_paintManager.GetGraphics();

					try
					{
						m_rootGrid.CellEditorManagerCore.RefreshEditors( graph );
					}
					finally
					{
						m_paintManager.ReleaseGraphics();
					}
				}
			
				if( gridElement == null )
					base.OnMouseEnter( EventArgs.Empty );
				else
					gridElement.OnMouseEnter( EventArgs.Empty );
			}
			if( gridElement == null )
			{
				base.OnMouseMove( e );
			}
			else
			{
				Point pt = gridElement.GridPointToClient( new Point( e.X, e.Y ) );
				MouseEventArgs mouseEvent = new MouseEventArgs( e.Button, e.Clicks, pt.X, pt.Y, e.Delta );
				gridElement.OnMouseMove( mouseEvent );
			}
		}

		#endregion

		#region DoMouseDown Method

		/// <summary>
		/// The weak reference is recorded before any capture dispatch, so DoClick and DoDoubleClick
		/// can compare against it even when a captured element handled the press.
		/// </summary>
		internal void DoMouseDown( MouseEventArgs e )
		{
			if( this.IsDisposed || this.Disposing )
				return;

			//The GridWindowMessageFilter will uses the weak reference to get the GridElement on which the dbl_click,
			//click, or up event occurs.
			VisualGridElement gridElement = m_paintManager.GetVisualGridElementAtPoint( e.X, e.Y );
			
			if( gridElement == null )
			
				m_weakGridElementOnMouseDown = null;
			
			else
			
				m_weakGridElementOnMouseDown = new WeakReference( gridElement );
			
			// A captured element takes the press with no focus change, so
			// m_mouseDownFocusSucceeded keeps its previous value.
			if( this.CurrentCapture != null )
			{
				Point pt = this.CurrentCapture.GridPointToClient( new Point( e.X, e.Y ) );
				MouseEventArgs msgArgs = new MouseEventArgs( e.Button, e.Clicks, pt.X, pt.Y, e.Delta );
				this.CurrentCapture.OnMouseDown( msgArgs );
				return;
			}
			
			// if not already focused and if able to focus...
			bool focused = this.ContainsFocus;

			// ContainsFocus is also true when a child control, such as an editor, has focus, so no
			// Focus call is made in that case.
			m_mouseDownFocusSucceeded = focused;
			
			if( ! focused && this.CanFocus && this.CanSelect )
			{
				m_mouseDownFocusSucceeded = this.Focus();
			}

			if( gridElement == null )
			{
				base.OnMouseDown( e );
			}
			else
			{
				Point pt = gridElement.GridPointToClient( new Point( e.X, e.Y ) );
				MouseEventArgs msgArgs = new MouseEventArgs( e.Button, e.Clicks, pt.X, pt.Y, e.Delta );
				gridElement.OnMouseDown( msgArgs );
			}
		}

		#endregion

		#region OnHandleCreated Method
		
		/// <summary>
		/// Resumes the layout that OnHandleDestroyed suspended when the handle was destroyed
		/// without disposing the control.
		/// </summary>
		protected override void OnHandleCreated( EventArgs e )
		{
			base.OnHandleCreated( e );
			m_paintManager.ResumeLayout();
		}
		#endregion

		#region OnHandleDestroyed Method
		
		protected override void OnHandleDestroyed( EventArgs e )
		{
			base.OnHandleDestroyed( e );

			if( ! this.Disposing && ! this.IsDisposed )
			{
				//We are in the process of destroying the Win32 Control but we are not being
				//Disposed, this mean that the user is going to call a "Show" method later to recreate it so
				//let the grid know and avoid raising exception for lack of UI ressources.

				m_paintManager.SuspendLayout();
			}
		}
		#endregion

		#region OnValidating Method
		
		/// <summary>
		/// The base runs first so Validating subscribers can cancel. If the event is not cancelled,
		/// the focused editor is committed with EndEdit(true). A GridValidationException turns into
		/// a cancelled validation; other exceptions propagate.
		/// </summary>
		protected override void OnValidating( CancelEventArgs e )
		{
			base.OnValidating( e );

			if( ! this.IsDisposed && ! this.Disposing && ! e.Cancel )
			{
				try
				{
					if( m_rootGrid != null )
					{
						CellEditorManagerCore editorCore = m_rootGrid.CellEditorManagerCore;
	
						if( editorCore != null && editorCore.FocusedEditor != null )
						{
							editorCore.EndEdit( true );
						}
					}
				}
				catch( GridValidationException )
				{
					e.Cancel = true;
				}
			}
		}
		#endregion

		#region OnEnter Method
		
		/// <summary>
		/// Selected rows and the current row are repainted on entering and leaving, so their
		/// appearance can follow the grid's focus. Here this happens before the base handler, in
		/// OnLeave after it.
		/// </summary>
		protected override void OnEnter( EventArgs e )
		{
			if( ! this.IsDisposed && ! this.Disposing )
			{
				this.InvalidateSelectedRows();
			}
			
			base.OnEnter( e );
		}
		#endregion

		#region OnLeave Method
		
		protected override void OnLeave( EventArgs e )
		{
			base.OnLeave( e );

			if( ! this.IsDisposed && ! this.Disposing )
			{
				this.InvalidateSelectedRows();
			}
		}

		#endregion

		#region DrawHorizontalTreeLine Method
		
		/// <summary>
		/// Draws a one-pixel-high line of width pixels from x. For dashed pens, the pen's
		/// DashOffset is shifted by dashOffset for this line so the dashes line up with neighboring
		/// segments, then shifted back because the pen is changed in place. Widths of 1 or 2 are
		/// skipped when the shifted offset is odd: with offset 3, 3 % 2 == 1, so a 2-pixel line is
		/// not drawn, while a 3-pixel line is drawn.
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
				
				if( width > 2 || ( pen.DashOffset % 2 != 1 ) )
				{
					graphics.DrawLine( pen, x, y, x + width - 1, y );
				}
				
				pen.DashOffset -= dashOffset;
			}
		}
		#endregion

		#region DrawVerticalTreeLine Method
		
		/// <summary>
		/// Uses the same dash-offset shift and restore as DrawHorizontalTreeLine. Only a height of
		/// exactly 2 with an odd shifted offset is skipped, and there is no early return for small
		/// heights.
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
				
				if( height != 2 || ( pen.DashOffset % 2 != 1 ) )
				{
					graphics.DrawLine( pen, x, y, x, y + height - 1 );
				}
				
				pen.DashOffset -= dashOffset;
			}
		}

		#endregion
		
		#region ResetCurrentColumnToFirstPaintableColumn Method

		/// <summary>
		/// Picks the first scrolling column in paint order. If the current row is a CellRow that
		/// allows cell navigation, it walks forward with GetNextPaintableColumn until it finds a
		/// cell that is paintable and CanBeCurrent. For columns A, B and C where A's cell cannot be
		/// current and B's can, B is chosen. If no column qualifies, it falls back to the first
		/// column. With no current grid or no paintable scrolling columns, the current column is
		/// set to null.
		/// </summary>
		internal void ResetCurrentColumnToFirstPaintableColumn()
		{
			Column firstPaintableColumn = null;

			DetailGrid currentGrid = m_rootGrid.CurrentGrid;

			if( currentGrid != null )
			{
				Xceed.Grid.Collections.ColumnList columns = currentGrid.Columns;

				if( columns.PaintableScrollingColumnCount > 0 )
				{
					//Columns cannot be the current column on fixed rows
					CellRow currentCellRow = m_rootGrid.CurrentRow as CellRow;

					Column column = columns.GetScrollingColumnFromPaintIndex( 0 );
					firstPaintableColumn = column;

					//preserve the current column if possible
					if( currentCellRow != null && currentCellRow.AllowCellNavigation )
					{
						Cell cell = currentCellRow.Cells[ firstPaintableColumn.Index ];
						// The walk also stops when the Cells lookup gives null, which leaves the
						// column reached at that point.
						while( ( cell != null ) && ( !cell.GetPaintableAssumingParentIsPaintable() || !cell.CanBeCurrent ) )
						{
							firstPaintableColumn = firstPaintableColumn.GetNextPaintableColumn();
							cell = ( firstPaintableColumn == null ) ? null : currentCellRow.Cells[ firstPaintableColumn.Index ];
						}

						if( firstPaintableColumn == null )
						{
							firstPaintableColumn = column;
						}
					}
				}
			}

			m_rootGrid.SetCurrentColumn( firstPaintableColumn, true );
		}

		#endregion

		#region ResetFirstVisibleBodyRowAndCurrentRow Method

		/// <summary>
		/// Resets the first visible body row and then looks for a current row in this order: the
		/// first currentable data row, any currentable body row, the fixed header rows, then the
		/// fixed footer rows. Selection is refreshed only after the current row has been set.
		/// </summary>
		internal void ResetFirstVisibleBodyRowAndCurrentRow()
		{
			m_paintManager.ResetFirstVisibleBodyRow();

			int currentIndex = 0;
			Row rowToSetAsCurrentRow = null;

			m_rootGrid.CalculateFirstCurrentableDataRow( ref rowToSetAsCurrentRow, ref currentIndex );

			// If we could not find a focusable Data Row 
			// we also set the current row to the first focusable Row in this collection, whatever the Row
			// type.
			if( rowToSetAsCurrentRow == null )
			{
				currentIndex = 0;
				rowToSetAsCurrentRow = m_rootGrid.GetFirstRow( RowState.Currentable, ref currentIndex );
			}

			// If we could not get a row in the Body Rows collection, 
			// we search in the HeaderRows, then in the FooterRows
			if( rowToSetAsCurrentRow == null )
			{
				// For rows found in the fixed header or footer, the index is forced to -1,
				// whatever GetFirstRow wrote into it.
				rowToSetAsCurrentRow = ( ( Xceed.Grid.Collections.IStructuredList )m_rootGrid.FixedHeaderRows ).GetFirstRow( RowState.Currentable, ref currentIndex );
				currentIndex = -1;

				if( rowToSetAsCurrentRow == null )
				{
					rowToSetAsCurrentRow = ( ( Xceed.Grid.Collections.IStructuredList )m_rootGrid.FixedFooterRows ).GetFirstRow( RowState.Currentable, ref currentIndex );
					currentIndex = -1;
				}
			}

			m_rootGrid.SetCurrentRow( rowToSetAsCurrentRow, currentIndex, true );

			if( m_rootGrid.CurrentRow != null )
			{
				// Handle the selection through the grid, but only after the current
				// is determined.
				m_rootGrid.RefreshSelectionAfterMove( Keys.None, Keys.None, m_rootGrid.CurrentRow );
			}
		}
		#endregion

		#region CommitCurrentRowAndCell Method

		/// <summary>
		/// Only a CellRow has an edit to end; any other row type, or null, is left untouched.
		/// </summary>
		internal void CommitCurrentRowAndCell( Row currentRow )
		{
			// End edit current cell
			CellRow cellRow = currentRow as CellRow;

			if( cellRow != null )
			{
				cellRow.EndEdit();
			}
		}

		#endregion

		#region DoGridElementDragDrop Method

		/// <summary>
		/// DoDragDrop blocks until the drag ends. For that whole time, m_dragDropGridElement sends
		/// GiveFeedback and QueryContinueDrag to the source element, and the finally block clears
		/// it even if the drag throws.
		/// </summary>
		internal DragDropEffects DoGridElementDragDrop( VisualGridElement gridElement, object data, DragDropEffects allowedEffects )
		{
			if( gridElement == null )
				throw new System.ArgumentNullException( "gridElement" );

			try
			{
				m_dragDropGridElement = gridElement;
				return this.DoDragDrop( data, allowedEffects );
			}
			finally
			{
				m_dragDropGridElement = null;
			}
		}
		#endregion

		#region InvalidateSelectedRows Method

		internal void InvalidateSelectedRows()
		{
			foreach( Row row in m_rootGrid.SelectedRows )
			{
				if( m_rootGrid.CurrentRow != row )
					row.Invalidate();
			}
			if( m_rootGrid.CurrentRow != null )
				m_rootGrid.CurrentRow.Invalidate();
		}

		#endregion

		#region BeginBindingContextRead Method

		/// <summary>
		/// A nesting counter: each Begin must be paired with an EndBindingContextRead, and
		/// InReadingBindingContext is true while the count is not zero.
		/// </summary>
		internal void BeginBindingContextRead()
		{
			m_readingBindingContext ++;
		}

		#endregion

		#region EndBindingContextRead Method

		internal void EndBindingContextRead()
		{
			m_readingBindingContext --;
		}

		#endregion

		#region DoRowSelections

		/// <summary>
		/// Applies the selection change for a move from oldCurrentRow to newCurrentRow according to
		/// SelectionMode, and returns true when the selection changed in a way that needs
		/// repainting. In MultiExtended mode with Ctrl, it toggles like MultiSimple; without Shift
		/// or Ctrl, it behaves like One.
		/// </summary>
		internal bool DoRowSelections( Row oldCurrentRow, Row newCurrentRow, Keys modifierKeys, bool rowChangedWithMouse )
		{
			if( this.IsDisposed || this.Disposing )
			{
				return false;
			}

			Xceed.Grid.Collections.SelectedRowList selectedRows = m_rootGrid.SelectedRows;

			switch( m_rootGrid.SelectionMode )
			{
				case SelectionMode.MultiExtended:
				{
					// First, handle selection when the shift modifier key is pressed
					if( ( modifierKeys & Keys.Shift ) == Keys.Shift )
					{
						if( rowChangedWithMouse )
						{
							int count = selectedRows.Count;

							// Find last selected row in the collection.
							if( count != 0 )
							{
								// With the mouse, the anchor is the last row in the selected list,
								// not the previous current row. For example, if the list is [R2,
								// R5] and the user Shift-clicks R8, the range R5 to R8 is added,
								// and Ctrl decides the third InternalAddRange argument.
								oldCurrentRow = selectedRows[count - 1];
							}

							// Maybe we still don't have a valid row, so we use the newCurrentRow
							// used for initial startup, no selection would be made then
							// everytime, just to have the selection working again.
							if( oldCurrentRow == null )
							{
								oldCurrentRow = newCurrentRow;
							}

							//bounce if same
							if( oldCurrentRow == newCurrentRow )
							{
								return false;
							}
							
							selectedRows.InternalAddRange( oldCurrentRow, newCurrentRow, ( modifierKeys & Keys.Control ) != 0 );

							//because selection of multiple rows affect the painting
							//we resume for this base
							return true;
						}
						else if( ( oldCurrentRow != null ) && ( newCurrentRow != null ) )
						{
							// For every scenario that doesn't correspond to the previous ones
							// including when the grid has the focus and receives a KeyDown
							selectedRows.InternalAddRange( oldCurrentRow, newCurrentRow, false );
						}
					}
					// When the CTRL modifier is pressed, the current Row is not added again
					// when using the left mouse button.
					// Also, the selection doesn't occur when using the arrow keys.
					else if( ( modifierKeys & Keys.Control ) == Keys.Control )
					{
						goto case SelectionMode.MultiSimple;
					}
					else
					{					
						// Clear the previously selected rows
						// Selected rows will be added again in OnCurrentRowChanged
						goto case SelectionMode.One;
					}
				}
				break;

				case SelectionMode.MultiSimple:
				{
					if( rowChangedWithMouse )
					{
						//Toggle state when clicking on a row
						if( newCurrentRow.CanBeSelected )
						{
							// Clicking a row flips its selection; a row that cannot be selected is
							// ignored, and the method returns false.
							newCurrentRow.IsSelected = !newCurrentRow.IsSelected;

							//we need a visual update because the selections changes something in 
							//the rendering, so we resume the layout
							return true;
						}
					}
				}
				break;

				case SelectionMode.None:
				{
					//clear all prev-set selections,
					selectedRows.ResetTo( null );
				}
				break;

				case SelectionMode.One:
				{
					//just select the row clicken, if no new current row selection is cleared
					if( newCurrentRow != null )
					{
						// The selection becomes only the new row, or becomes empty if that row
						// cannot be selected; a null new row leaves the selection unchanged and
						// returns false.
						selectedRows.ResetTo( ( newCurrentRow.CanBeSelected ) ? newCurrentRow : null );

						return true;
					}					
				}
				break;

				default:
				{
					throw new GridInternalException( "The value of the SelectionMode property is set to an unexpected value : " + this.SelectionMode.ToString() + "." );
				}
			}

			return false;
		}
		#endregion

		#region SetBlinkingErrorElement Method

		/// <summary>
		/// Starts blinking an error element if ErrorBlinkStyle allows it: 8 blinks normally, or
		/// int.MaxValue for AlwaysBlink. Only a Cell, RowSelector or CellRow whose matching
		/// ErrorBehaviors flag is set can blink, and the types are tested in that order.
		/// </summary>
		internal void SetBlinkingErrorElement( VisualGridElement element )
		{
			ErrorBlinkStyle style = this.ErrorBlinkStyle;

			if( style == ErrorBlinkStyle.NeverBlink )
				return;

			bool result = false;
			int blinkCount = 8;

			if( style == ErrorBlinkStyle.AlwaysBlink )
				blinkCount = int.MaxValue;

			ErrorBehaviors behavior = this.ErrorBehaviors;

			if( element is Cell )
			{
				if( ( behavior & ErrorBehaviors.CellBlink ) != 0 )
				{
					( ( Cell )element ).ErrorBlinkingRemaining = blinkCount;
					result = true;
				}
			}
			else if( element is RowSelector )
			{
				if( ( behavior & ErrorBehaviors.RowSelectorBlink ) != 0 )
				{
					( ( RowSelector )element ).ErrorBlinkingRemaining = blinkCount;
					result = true;
				}
			}
			else if( element is CellRow )
			{
				if( ( behavior & ErrorBehaviors.RowBlink ) != 0 )
				{
					( ( CellRow )element ).ErrorBlinkingRemaining = blinkCount;
					result = true;
				}
			}

			if( result )
			{
				int index = -1;

				// m_blinkingElement holds one shared Timer at index 0, followed by the blinking
				// elements. The list and timer are created when the first element is added.
				if( m_blinkingElement == null )
				{
					m_blinkingElement = new ArrayList();

					Timer blinkTimer = new Timer();
					// The interval comes from the root grid's ErrorBlinkRate, and ticks are
					// handled by ErrorBlinkingElement_Tick.
					blinkTimer.Interval = m_rootGrid.ErrorBlinkRate;
					blinkTimer.Tick += new EventHandler( this.ErrorBlinkingElement_Tick );
					blinkTimer.Start();
					m_blinkingElement.Add( blinkTimer );
				}
				else
					index = m_blinkingElement.IndexOf( element );

				// An element that is already blinking is not added again, but its remaining blink
				// count has been reset above.
				if( index == -1 )
					m_blinkingElement.Add( element );
			}
		}
		#endregion

		#region RemoveBlinkingErrorElement Method

		/// <summary>
		/// Does nothing when no blinking list exists or the element is not in it.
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
		/// Sets the remaining blink count to 0 and invalidates the element. Update repaints it at
		/// once, so it does not stay drawn in its blinking state.
		/// </summary>
		private void RemoveBlinkingErrorElement( int elementIndex )
		{
			object visualElement = m_blinkingElement[ elementIndex ];

			m_blinkingElement.RemoveAt( elementIndex );

			if( visualElement is Cell )
			{
				( ( Cell )visualElement ).ErrorBlinkingRemaining = 0;
				( ( Cell )visualElement ).Invalidate();

				this.Update();
			}
			else if( visualElement is RowSelector )
			{
				( ( RowSelector )visualElement ).ErrorBlinkingRemaining = 0;
				( ( RowSelector )visualElement ).Invalidate();

				this.Update();
			}
			else if( visualElement is CellRow )
			{
				( ( CellRow )visualElement ).ErrorBlinkingRemaining = 0;
				( ( CellRow )visualElement ).Invalidate();

				this.Update();
			}

			// Remove the timer. Index 0 because only Timer for all the Blinking
			// elements will always be the first element in the ArrayList
			if( m_blinkingElement.Count == 1 )
			{
				( ( Timer )m_blinkingElement[ 0 ] ).Dispose();
				m_blinkingElement = null;
			}
		}

		#endregion

		#region SetMouseClickEventArgs Method 

		/// <summary>
		/// The stored arguments are used by DoClick and DoDoubleClick and are cleared by
		/// OnMouseEnter and DoMouseLeave.
		/// </summary>
		internal void SetMouseClickEventArgs( MouseEventArgs e )
		{
			m_lastMouseClickEventArgs = e;
		}

		#endregion

		#region GetDisplayedRows Method 
		
		/// <summary>
		/// Returns the displayed rows as fixed header rows, then body rows, then fixed footer rows,
		/// in one array sized by the sum of the three counts; for example, 1 + 20 + 2 gives 23
		/// entries. Without a paint manager, it returns an empty array.
		/// </summary>
		internal Row[] GetDisplayedRows()
		{
			if( m_paintManager != null )
			{
				Row[] results = new Row[ m_paintManager.FixedHeaderVisibleRows.Count +
					m_paintManager.BodyVisibleRows.Count +
					m_paintManager.FixedFooterVisibleRows.Count ];

				int index = 0;

				Xceed.Grid.Collections.VisibleRowList visualRows;
				int count;

				visualRows = m_paintManager.FixedHeaderVisibleRows;
				count = visualRows.Count;
				for( int i = 0; i < count; ++i )
				{
					results[ index ] = visualRows[ i ].Row;
					index++;
				}

				visualRows = m_paintManager.BodyVisibleRows;
				count = visualRows.Count;
				for( int i = 0; i < count; ++i )
				{
					results[ index ] = visualRows[ i ].Row;
					index++;
				}

				visualRows = m_paintManager.FixedFooterVisibleRows;
				count = visualRows.Count;
				for( int i = 0; i < count; ++i )
				{
					results[ index ] = visualRows[ i ].Row;
					index++;
				}

				return results;
			}

			return new Row[ 0 ];
		}

		#endregion

		#region AutoScroll 

		/// <summary>
		/// Ticks every 250 ms; the stored direction is used by AutoScrollTimer_Tick, and
		/// AutoScrolling stays true until EndAutoScroll drops the timer.
		/// </summary>
		internal void BeginAutoScroll( ScrollDirection scrollDirection )
		{
			m_autoScrollTimer = new Timer();
			m_autoScrollTimer.Interval = 250;
			m_autoScrollTimer.Tick += new EventHandler( this.AutoScrollTimer_Tick );
			m_autoScrollDirection = scrollDirection;
			m_autoScrollTimer.Enabled = true;
		}

		/// <summary>
		/// Disposing stops the timer; nulling it makes AutoScrolling false and lets BeginAutoScroll
		/// start again.
		/// </summary>
		internal void EndAutoScroll()
		{
			if( m_autoScrollTimer != null )
			{
				m_autoScrollTimer.Dispose();
				m_autoScrollTimer = null;
			}
		}

		/// <summary>
		/// Checks only horizontal position. Scrolling starts when the drag point is within
		/// AutomaticScrollZone of the body's right or left edge, or beyond it, and stops only once
		/// the point is strictly inside both zones. For example, with Left 0, Right 500 and a zone
		/// of 20, X = 490 starts Right and X = 250 stops. X = 480 neither starts nor stops
		/// scrolling.
		/// </summary>
		internal void CheckStratStopAutoScroll( Point clientDragPoint )
		{
			Rectangle bodyRect = m_paintManager.GridBodyRectangle;

			if( !this.AutoScrolling )
			{
				if( clientDragPoint.X > bodyRect.Right - AutomaticScrollZone )
				{
					this.BeginAutoScroll( ScrollDirection.Right );
				}
				else if( clientDragPoint.X < bodyRect.Left + AutomaticScrollZone )
				{
					this.BeginAutoScroll( ScrollDirection.Left );
				}
			}
			else
			{
				if ( clientDragPoint.X < bodyRect.Right - AutomaticScrollZone
					&& clientDragPoint.X > bodyRect.Left + AutomaticScrollZone )
				{
					this.EndAutoScroll();
				}
			}
		}
		#endregion
		#region Properties	

		internal bool InReadingBindingContext
		{
			get
			{
				return !( m_readingBindingContext == 0 );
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
		/// Setting null releases window capture but leaves the hover target unchanged. Setting an
		/// element takes capture, makes it the hover target and refreshes editors. It also sends
		/// leave and enter calls when switching from another capture or when the element was not
		/// already hovered. The old target gets OnMouseLeave only if it differs from the new
		/// element.
		/// </summary>
		internal VisualGridElement CurrentCapture
		{
			get
			{
				return m_currentCapture;
			}
			set
			{
				VisualGridElement previousCapture = m_currentCapture;
				m_currentCapture = value;
				if( value == null )
				{
					this.Capture = false;
				}
				else
				{
					bool mouseLeaveAndEnter = false;
					if( previousCapture != null )
					{
						// just changing from one capture to another, so the mouse leaves
						// and enters immediatly
						mouseLeaveAndEnter = true;
					}
					else if( m_lastMouseMoveTarget != value )
					{
						mouseLeaveAndEnter = true;
					}
					
					this.Capture = true;
					
					if( mouseLeaveAndEnter )
					{
						if( m_lastMouseMoveTarget != null && m_lastMouseMoveTarget != value )
						{
							m_lastMouseMoveTarget.OnMouseLeave( EventArgs.Empty );
						}

						m_lastMouseMoveTarget = m_currentCapture;

						if( m_paintManager != null )
						{
							Graphics graph = m_paintManager.GetGraphics();

							try
							{
								m_rootGrid.CellEditorManagerCore.RefreshEditors( graph );
							}
							finally
							{
								m_paintManager.ReleaseGraphics();
							}
						}
				
						value.OnMouseEnter( EventArgs.Empty );
					}
					else
					{
						m_lastMouseMoveTarget = m_currentCapture;

						if( m_paintManager != null )
						{
							Graphics graph = m_paintManager.GetGraphics();

							try
							{
								m_rootGrid.CellEditorManagerCore.RefreshEditors( graph );
							}
							finally
							{
								m_paintManager.ReleaseGraphics();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Set in DoMouseDown: true when the grid already contained focus or when Focus succeeded.
		/// </summary>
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

		/// <summary>
		/// True from BeginAutoScroll until EndAutoScroll disposes the timer.
		/// </summary>
		internal bool AutoScrolling
		{
			get
			{
				return !( m_autoScrollTimer == null );
			}
		}

		#endregion
	}
}
