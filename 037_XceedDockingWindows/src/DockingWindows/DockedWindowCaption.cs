/*
 * Serves as the caption bar of a docked window, handling the pin button (auto-hide), right-click
 * menu, double-click and caption dragging. In the VS2005 style, or the VS2003 style on Vista, a
 * left press records the screen point. Once the pointer moves past the system drag size, the
 * parent group is floated and the drag is handed to the new floating window. In VS2003 elsewhere,
 * a DockDragManager drives the drag until mouse up or a cancel. As a dock target, the whole
 * caption offers grouping into the parent docked window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Xceed.DockingWindows
{
	[ToolboxItem( false )]
	internal class DockedWindowCaption : Caption, IDockTarget
	{
		public DockedWindowCaption()
			: base( Caption.PinButtonStyle.Pinned )
		{
		}

		protected DockedWindow ParentDockedWindow
		{
			get
			{
				// A direct cast, so this is null while the caption is unparented and throws if the
				// parent is any other control type.
				return (DockedWindow)Parent;
			}
		}

		protected override void OnPinClicked()
		{
			this.ParentDockedWindow.MakeAutoHide();
		}

		protected override void OnMouseDown( MouseEventArgs e )
		{
			base.OnMouseDown( e );

			// Any other button cancels a drag in progress and releases the capture.
			if( e.Button != MouseButtons.Left )
			{
				if( m_dragManager.Dragging )
				{
					this.Capture = false;
					m_dragManager.CancelDrag();
				}
				return;
			}

			DockLayoutManager dockManager = ( this.ParentDockedWindow != null ) ? this.ParentDockedWindow.DockLayoutManager : null;
			if( dockManager != null )
			{
				if( dockManager.AllowFloating || dockManager.AllowDocking )
				{
					Point ptScreen = PointToScreen( new Point( e.X, e.Y ) );

					switch( dockManager.Style )
					{
						case RenderStyle.VS2003:
							if( Xceed.Utils.Environment.XceedSystemInformation.IsVista )
								m_mouseDownPosition = ptScreen;
							else
								m_dragManager.BeginDrag( ptScreen, this.ParentDockedWindow );
							break;

						case RenderStyle.VS2005:
							m_mouseDownPosition = ptScreen;
							break;
					}

					// Capture routes later moves and the release here even when the pointer leaves
					// the caption; it is taken only when floating or docking is allowed.
					this.Capture = true;
				}
			}		
		}

		protected override void OnMouseMove( MouseEventArgs e )
		{
			base.OnMouseMove( e );

			DockLayoutManager dockManager = ( this.ParentDockedWindow != null ) ? this.ParentDockedWindow.DockLayoutManager : null;
			if( dockManager == null )
				return;

			switch( dockManager.Style )
			{
				case RenderStyle.VS2003:
					if( Xceed.Utils.Environment.XceedSystemInformation.IsVista )
					{
						ProcessMouseMoveVS2005();
					}
					else
					{
						if( m_dragManager.Dragging )
                            m_dragManager.Drag( this.PointToScreen( new Point( e.X, e.Y ) ) );
                    }

					break;

				case RenderStyle.VS2005:
					ProcessMouseMoveVS2005();
					break;
			}
		}

		private void ProcessMouseMoveVS2005()
		{
			Point ptScreen = Control.MousePosition;

			// Example: if DragSize is 4x4, a press at (100,50) followed by a move to (103,54)
			// starts floating, because Y changed by 4.
			if( m_mouseDownPosition != Point.Empty 
				&& ( Math.Abs( m_mouseDownPosition.X - ptScreen.X ) >= SystemInformation.DragSize.Width
				|| Math.Abs( m_mouseDownPosition.Y - ptScreen.Y ) >= SystemInformation.DragSize.Height ) )
			{
				if( this.ParentDockedWindow.ToolWindows.Count > 0 )
				{
					ToolWindow toolWindow = this.ParentDockedWindow.ToolWindows[ 0 ];

					Control parent = this.ParentDockedWindow.Parent;
					Point parentScreenLocation = this.ParentDockedWindow.Location;
					parentScreenLocation = ( parent == null ) ? parentScreenLocation : parent.PointToScreen( parentScreenLocation );

					Rectangle windowBounds = toolWindow.FloatingWindowBounds;
					windowBounds.Location = parentScreenLocation;

					// If the pointer is outside the bounds placed at the docked window's spot, the
					// bounds are centered horizontally on the pointer and keep their Y.
					if( !windowBounds.Contains( ptScreen ) )
						windowBounds.Location = new Point( ptScreen.X - windowBounds.Width / 2, windowBounds.Y );
					toolWindow.FloatingWindowBounds = windowBounds;

					this.ParentDockedWindow.Float( windowBounds );

					// Once floating has given the first tool window a floating window, the drag
					// continues there from the original press point; clearing the point stops a
					// second float.
					if( toolWindow.FloatingWindow != null )
					{
						this.Capture = false;
						toolWindow.FloatingWindow.StartDragging( m_mouseDownPosition );
						m_mouseDownPosition = Point.Empty;
					}
				}
			}
		}

		protected override void OnMouseUp( MouseEventArgs e )
		{
			base.OnMouseUp( e );

			m_mouseDownPosition = Point.Empty;

			switch( e.Button )
			{
				case MouseButtons.Right:

					this.ParentDockedWindow.ShowContextMenu();
					break;

				case MouseButtons.Left:

					if( m_dragManager.Dragging )
					{
						this.Capture = false;
						m_dragManager.EndDrag( this.PointToScreen( new Point( e.X, e.Y ) ) );
					}

					// The double-click is acted on at mouse up, after any drag has ended.
					if( m_doubleClicked )
					{
						m_doubleClicked = false;
						this.ParentDockedWindow.OnCaptionDoubleClicked();
					}
					break;
			}
		}

		protected override void OnDoubleClick( EventArgs e )
		{
			base.OnDoubleClick( e );
			m_doubleClicked = true;
		}

		protected override void WndProc( ref System.Windows.Forms.Message m )
		{
			if( m_dragManager == null )
			{
				base.WndProc( ref m );
				return;
			}

			// The system sends WM_CANCELMODE to cancel modes such as mouse capture; a drag in
			// progress is cancelled with it.
			const int WM_CANCELMODE = 0x001F;
			int msg = m.Msg;

			if( ( msg == WM_CANCELMODE ) && m_dragManager.Dragging )
			{
				Capture = false;
				m_dragManager.CancelDrag();
			}

			base.WndProc( ref m );
		}

		#region IDockTarget Members

		/// <summary>
		/// Any point inside the caption offers the parent docked window as a Group target.
		/// </summary>
		public bool IsDockingPoint( Point mousePosition, ref Control dockTarget, out DockPosition dockPosition )
		{
            if( !this.ClientRectangle.Contains( mousePosition ) )
			{
				dockPosition = DockPosition.Group;
				return false;
			}

			dockTarget = this.ParentDockedWindow;
			dockPosition = DockPosition.Group;
			return true;
		}

		DockLayoutManager IDockTarget.DockLayoutManager
		{
			get
			{
				DockedWindow window = this.ParentDockedWindow;

				if( window == null )
					return null;

				return window.DockLayoutManager;
			}
		}
		#endregion
		private bool m_doubleClicked;
		private Point m_mouseDownPosition = Point.Empty;
		private DockDragManager m_dragManager = new DockDragManager();
	}
}
