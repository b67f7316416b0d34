/*
 * Watches mouse move and leave messages for the whole application thread and walks up the window
 * parent chain to find an enclosing AutoHideWindow. A move over one makes it the manager's current
 * visible window. A leave hides it only when it is the current one and has no focus. Every message
 * still goes on to its target.
 */
using System;
using System.Windows.Forms;
using Xceed.Utils.Win32;
using System.Windows.Forms.VisualStyles;

namespace Xceed.DockingWindows
{
	internal class AutoHideMessageFilter : IMessageFilter
	{
		public AutoHideMessageFilter( DockLayoutManager dockLayoutManager )
		{
			if( dockLayoutManager == null )
				throw new ArgumentNullException( "dockLayoutManager" );

			m_dockLayoutManager = dockLayoutManager;
		}

		bool IMessageFilter.PreFilterMessage( ref Message m )
		{
			switch( m.Msg )
			{
				case 0xa0: //WM_NCMOUSEMOVE
				case 0x200: //WM_MOUSEMOVE
					{
						// This will check if we are over a child control of AutoHideWindow
						IntPtr hWnd = m.HWnd;
						AutoHideWindow ctrl = null;

						// Climbs parent handles until an AutoHideWindow is found or GetParent
						// returns zero at the top of the chain.
						while( hWnd != IntPtr.Zero )
						{
							ctrl = Control.FromHandle( hWnd ) as AutoHideWindow;

							if( ctrl != null )
								break;

							hWnd = User32.GetParent( hWnd );
						}

						if( ctrl != null )
							m_dockLayoutManager.SetCurrentVisibleAutoHideWindow( ctrl, false );
					}
					break;

				case 674: // WM_NCMOUSELEAVE
				case 675: // WM_MOUSELEAVE
					{
						// This will check if we are over a child control of AutoHideWindow
						IntPtr hWnd = m.HWnd;
						AutoHideWindow ctrl = null;

						while( hWnd != IntPtr.Zero )
						{
							ctrl = Control.FromHandle( hWnd ) as AutoHideWindow;

							if( ctrl != null )
								break;

							hWnd = User32.GetParent( hWnd );
						}

						// Leaving a child of another auto-hide window, or a window holding focus,
						// keeps the current one shown.
						if( ( ctrl != null ) && ( ctrl == m_dockLayoutManager.CurrentVisibleAutoHideWindow ) && ( ctrl.ContainsFocus == false ) )
							m_dockLayoutManager.SetCurrentVisibleAutoHideWindow( null, true );
					}
					break;
			}

			// Returning false never consumes the message; the filter only observes.
			return false;
		}

		private DockLayoutManager m_dockLayoutManager;
	}
}
