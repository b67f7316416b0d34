/*
 * Top-level tool form that hosts tool windows floated out of a main DockLayoutManager. It does so
 * through a nested DockLayoutManager of its own, which copies the main manager's settings and
 * follows its Allow*Changed events. It is reference counted: AddRef and Release bracket docking
 * operations, and the form disposes itself when the count reaches zero, while closing with a
 * positive count only hides its tool windows. WndProc turns caption presses and moves into drags
 * run by a DockDragManager, and a caption double-click into DockDefault. Visibility requested
 * while the main layout is suspended is held in m_visible and applied on LayoutResumed.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using Xceed.DockingWindows.DragHelper;
using Xceed.Utils.Win32;
using Xceed.Utils.Environment;


namespace Xceed.DockingWindows
{
	internal class FloatingWindow : System.Windows.Forms.Form, IDockable, IDockTarget
	{
		/// <summary>
		/// Set by WM_PAINT in WndProc and cleared on each visibility change, so it tells whether
		/// the form has painted since it was last shown or hidden.
		/// </summary>
		private bool m_bIsDrawnFirstTime;
		private DockLayoutManager m_dockManager;
		/// <summary>
		/// The manager this window was floated from; its settings and ToolWindows collection are
		/// the source for the nested m_dockManager.
		/// </summary>
		private DockLayoutManager m_mainDockManager;

		/// <summary>
		/// Owner is required so that hiding can hand activation back to it in SetVisibleCore. If
		/// the main layout is suspended, the form starts hidden and UpdateVisibility or
		/// LayoutResumed decide later.
		/// </summary>
		public FloatingWindow( Form owner, DockLayoutManager mainDockManager )
		{
			if( owner == null )
				throw new ArgumentNullException( "owner" );

			if( mainDockManager == null )
				throw new ArgumentNullException( "mainDockManager" );

			// remember the 'owner'
			this.Owner = owner;
			m_mainDockManager = mainDockManager;

			if( m_mainDockManager.IsLayoutSuspended )
				this.Visible = false;

			this.SetStyle( System.Windows.Forms.ControlStyles.UserPaint
						| System.Windows.Forms.ControlStyles.ResizeRedraw
						| System.Windows.Forms.ControlStyles.AllPaintingInWmPaint
						| System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true );

			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.StartPosition = FormStartPosition.WindowsDefaultLocation;
			this.Size = FloatingWindow.StartupSize;

			// Nested manager hosted on this form, with auto-hide and outside hit testing off and
			// the other settings copied from the main manager. The four subscriptions below keep
			// those copies current and are removed in Dispose.
			m_dockManager = new DockLayoutManager( this, null, m_mainDockManager );
			m_dockManager.AllowAutoHide = false;
			m_dockManager.HitTestOutside = false;
			m_dockManager.Style = m_mainDockManager.Style;
			m_dockManager.SetTabStripAppearance( m_mainDockManager.TabStripAppearance );
			m_dockManager.SetCaptionAppearance( m_mainDockManager.CaptionAppearance );
			m_dockManager.AllowHide = m_mainDockManager.AllowHide;
			m_dockManager.AllowDocking = m_mainDockManager.AllowDocking;
			m_dockManager.AllowFloating = m_mainDockManager.AllowFloating;

			// The control box holds the close button, so it shows only when hiding is allowed.
			this.ControlBox = m_mainDockManager.AllowHide;

			m_mainDockManager.AllowHideChanged += new EventHandler( m_mainDockManager_AllowHideChanged );
			m_mainDockManager.AllowDockingChanged += new EventHandler( m_mainDockManager_AllowDockingChanged );
			m_mainDockManager.AllowFloatingChanged += new EventHandler( m_mainDockManager_AllowFloatingChanged );
			m_mainDockManager.LayoutResumed += new EventHandler( m_mainDockManager_LayoutResumed );
		}

		/// <summary>
		/// Rebuilds a window from a FloatingWindow element in the form SaveXml writes. Tool windows
		/// must already exist in the main manager under the saved keys. They are added to the
		/// nested manager before LoadXml so that the layout can place them.
		/// </summary>
		public FloatingWindow( Form owner, DockLayoutManager mainDockManager, System.Xml.XPath.XPathNavigator navigator )
			: this( owner, mainDockManager )
		{
			if( navigator == null )
				throw new ArgumentNullException( "navigator" );

			// prepare initial size and position
			string sValue = string.Empty;
			// get saved FloatingWindow's position & size
			Rectangle rect = System.Drawing.Rectangle.Empty;
			// Each attribute is optional and defaults to 0; a value that is present but not
			// numeric makes Int32.Parse throw.
			sValue = navigator.GetAttribute( "x", string.Empty );
			if( sValue.Length > 0 )
				rect.X = Int32.Parse( sValue, CultureInfo.InvariantCulture );
			sValue = navigator.GetAttribute( "y", string.Empty );
			if( sValue.Length > 0 )
				rect.Y = Int32.Parse( sValue, CultureInfo.InvariantCulture );
			sValue = navigator.GetAttribute( "width", string.Empty );
			if( sValue.Length > 0 )
				rect.Width = Int32.Parse( sValue, CultureInfo.InvariantCulture );
			sValue = navigator.GetAttribute( "height", string.Empty );
			if( sValue.Length > 0 )
				rect.Height = Int32.Parse( sValue, CultureInfo.InvariantCulture );

			// all rectangle items must exist
			if( !rect.IsEmpty )
			{
				// Rectangle.IsEmpty is true only when X, Y, Width and Height are all 0, so saved
				// bounds are applied when any of them is non-zero. For example, only width=200
				// requests Bounds (0,0,200,0).
				this.Bounds = rect;
				this.StartPosition = FormStartPosition.Manual;
			}

			// With matchSelf false, only ToolWindow elements below this node count, and at least
			// one is required.
			XPathNodeIterator iter = navigator.SelectDescendants( "ToolWindow", string.Empty, false );
			if( iter.Count == 0 )
				DockLayoutManager.ThrowInvalidLayoutFileException( "A FloatingWindow must contain at least one ToolWindow descendant." );

			while( iter.MoveNext() )
			{
				string key = iter.Current.GetAttribute( "key", string.Empty );
				// Lookup uses the saved key; a missing window aborts the load through
				// ThrowInvalidLayoutFileException.
				ToolWindow window = m_mainDockManager.ToolWindows[ key ];

				if( window == null )
					DockLayoutManager.ThrowInvalidLayoutFileException( "The layout file being loaded contains a reference to a "
						+ "ToolWindow name that does not exist in this DockLayoutManager's ToolWindows collection." );

				m_dockManager.ToolWindows.Add( window );
			}

			// load layout manager
			m_dockManager.LoadXml( navigator );
		}

		/// <summary>
		/// Unhooks from the main manager first so its events no longer reach this form, then
		/// disposes the nested manager.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( m_mainDockManager != null )
				{
					m_mainDockManager.AllowHideChanged -= new EventHandler( m_mainDockManager_AllowHideChanged );
					m_mainDockManager.AllowDockingChanged -= new EventHandler( m_mainDockManager_AllowDockingChanged );
					m_mainDockManager.AllowFloatingChanged -= new EventHandler( m_mainDockManager_AllowFloatingChanged );
					m_mainDockManager.LayoutResumed -= new EventHandler( this.m_mainDockManager_LayoutResumed );
					m_mainDockManager = null;
				}

				if( m_dockManager != null )
				{
					m_dockManager.Dispose();
					m_dockManager = null;
				}
			}

			base.Dispose( disposing );
		}

		internal bool IsDrawnFirstTime
		{
			get
			{
				return m_bIsDrawnFirstTime;
			}
		}

		/// <summary>
		/// True on Vista or with the VS2005 render style, and false when there is no main manager.
		/// </summary>
		internal bool ShouldDrag
		{
			get
			{
				bool shouldDrag = false;

				if( this.MainDockLayoutManager != null )
					shouldDrag = XceedSystemInformation.IsVista || this.MainDockLayoutManager.Style == RenderStyle.VS2005;

				return shouldDrag;
			}
		}

		protected override void OnVisibleChanged( EventArgs e )
		{
			base.OnVisibleChanged( e );

			//reset the drawn first time flag
			m_bIsDrawnFirstTime = false;
		}

		#region IHostedWindow Members

		/// <summary>
		/// The count of active holders. Release disposes the form when it drops to zero or below,
		/// and OnClosing refuses to close while it is positive.
		/// </summary>
		public int AddRef()
		{
			return m_refCount = m_refCount + 1;
		}

		/// <summary>
		/// Example: after one AddRef the count is 1, and Release returns 0 and disposes the form,
		/// so a caller must not touch the form after a zero return.
		/// </summary>
		public int Release()
		{
			int updatedRef = m_refCount = m_refCount - 1;

			if( updatedRef <= 0 )
				base.Dispose();

			return updatedRef;
		}

		/// <summary>
		/// Writes position and size as invariant-culture attributes, matching what the
		/// XPathNavigator constructor reads, then nests the inner manager's layout inside the same
		/// element.
		/// </summary>
		public void SaveXml( XmlWriter writer )
		{
			// save floating toolwindow's position
			Rectangle rect = this.Bounds;

			writer.WriteStartElement( "FloatingWindow" );

				writer.WriteAttributeString( "x", rect.X.ToString( System.Globalization.CultureInfo.InvariantCulture ) );
				writer.WriteAttributeString( "y", rect.Y.ToString( System.Globalization.CultureInfo.InvariantCulture ) );
				writer.WriteAttributeString( "width", rect.Width.ToString( System.Globalization.CultureInfo.InvariantCulture ) );
				writer.WriteAttributeString( "height", rect.Height.ToString( System.Globalization.CultureInfo.InvariantCulture ) );

				m_dockManager.SaveXml( writer );

			writer.WriteEndElement();
		}

		protected override void OnClosing( CancelEventArgs e )
		{
			// While the form is referenced, closing becomes hiding: the close is cancelled and
			// each tool window is hidden. The inner loop re-reads index 0 on each pass, so it ends
			// only if hiding a tool window removes it from wnd.ToolWindows.
			if( m_refCount > 0 )
			{
				e.Cancel = true;

				foreach( Control ctrl in this.Controls )
				{
					DockedWindow wnd = ctrl as DockedWindow;

					if( wnd != null )
					{
						while( wnd.ToolWindows.Count > 0 )
						{
							wnd.ToolWindows[ 0 ].Visible = false;
						}
					}
				}
			}

			base.OnClosing (e);
		}

		#endregion

		private int m_refCount;
		/// <summary>
		/// Last requested visibility. While the main layout is suspended, UpdateVisibility writes
		/// here instead of to Visible, and LayoutResumed applies it.
		/// </summary>
		private bool m_visible;

		protected override void SetVisibleCore( bool value )
		{
			// Every request is recorded, including those made during suspension, before the base
			// applies it.
			m_visible = value;

			// there's a need to extend base method and set the previously activated 'mdi' form
			// to became active when we hiding the floating window
			if( value == false && this.Owner != null )
				this.Owner.Activate();

			base.SetVisibleCore( value );
		}

		protected override void OnActivated( EventArgs e )
		{
			base.OnActivated( e );

			// Scans DockedWindows in Controls order and reports the first tool window holding
			// focus as the main manager's active tool window; nothing is reported if none has
			// focus.
			if( m_mainDockManager != null )
			{
				// find active DockedWindow and inform the root manager
				foreach( Control wnd in this.Controls )
				{
					DockedWindow dWnd = wnd as DockedWindow;
					if( dWnd != null )
					{
						foreach( ToolWindow tWnd in dWnd.ToolWindows )
						{
							if( tWnd.ContainsFocus == true )
							{
								m_mainDockManager.SetActiveToolWindow( tWnd );
								return;
							}
						}
					}
				}
			}
		}

		protected override void OnDeactivate( EventArgs e )
		{
			base.OnDeactivate( e );

			// The main manager's active tool window is cleared whenever this form loses
			// activation.
			if( m_mainDockManager != null )
				m_mainDockManager.SetActiveToolWindow( null );
		}

		#region IDockable Members

		/// <summary>
		/// A null target is accepted; the form itself and any control it contains are refused.
		/// </summary>
		bool IDockable.CanDockTo( Control target )
		{
			if( target == null )
				return true;

			if( this == target )
				return false;

			return !this.Contains( target );
		}

		/// <summary>
		/// The first DockedWindow holding tool windows is docked at position relative to
		/// targetWindow. Every later one is grouped with that first window's first tool window, so
		/// the floating contents stay together. Both managers stay suspended during the moves and
		/// resume in reverse order in finally. The closing Release may dispose this form if no
		/// other holder remains.
		/// </summary>
		public void DockTo( ToolWindow targetWindow, DockPosition position )
		{
			if( targetWindow == null )
				throw new ArgumentNullException( "targetWindow" );

			this.AddRef();

			this.DockLayoutManager.SuspendLayout();
			m_mainDockManager.SuspendLayout();

			try
			{
				// Need to handle the case when multiple docked windows are present in one floating window.
				// In such a case, first docked winodw moves using DockPosition parameter, but the rest
				// of the docked windows uses DockPosition.Group with
				// already docked window as a target ToolWindow
				ToolWindow pivotWindow = null;
				foreach( Control ctrl in this.Controls )
				{
					DockedWindow wnd = ctrl as DockedWindow;

					if( wnd != null && wnd.ToolWindows.Count > 0 )
					{
						if( pivotWindow == null )
						{
							pivotWindow = wnd.ToolWindows[ 0 ];
							wnd.DockTo( targetWindow, position );
						}
						else
						{
							wnd.DockTo( pivotWindow, DockPosition.Group );
						}
					}
				}
			}
			finally
			{
				m_mainDockManager.ResumeLayout();
				this.DockLayoutManager.ResumeLayout();
				this.Release();
			}
		}

		/// <summary>
		/// Uses the same pivot scheme as the ToolWindow overload, but the first DockedWindow goes
		/// to a DockTargetHost. Group is rejected before AddRef, so that exception leaves the count
		/// unchanged.
		/// </summary>
		public void DockTo( DockTargetHost targetHost, DockPosition position )
		{
			if( position == DockPosition.Group )
				throw new ArgumentOutOfRangeException( "position", position, "DockPosition.Group is not allowed by DockToClientHost." );

			this.AddRef();

			this.DockLayoutManager.SuspendLayout();
			m_mainDockManager.SuspendLayout();

			try
			{
				// Need to handle the case when multiple docked windows are present in one floating window.
				// In such a case, first docked winodw moves using DockPosition parameter, but the rest
				// of the docked windows uses DockPosition.Group with
				// already docked window as a target ToolWindow
				ToolWindow pivotWindow = null;
				foreach( Control ctrl in this.Controls )
				{
					DockedWindow wnd = ctrl as DockedWindow;

					if( wnd != null && wnd.ToolWindows.Count > 0 )
					{
						if( pivotWindow == null )
						{
							pivotWindow = wnd.ToolWindows[ 0 ];
							wnd.DockTo( targetHost, position );
						}
						else
						{
							wnd.DockTo( pivotWindow, DockPosition.Group );
						}
					}
				}
			}
			finally
			{
				m_mainDockManager.ResumeLayout();
				this.DockLayoutManager.ResumeLayout();
				this.Release();
			}
		}

		/// <summary>
		/// Tool windows are copied to a list and their size-changed handling is suspended before
		/// the layouts are suspended. It is resumed only after both layouts resume, so the resume
		/// pass covers the same set even if docking changes the collection.
		/// </summary>
		public void DockDefault()
		{
			this.AddRef();

			ArrayList currentWindows = new ArrayList();

			if( this.DockLayoutManager != null
				&& this.DockLayoutManager.ToolWindows != null
				&& this.DockLayoutManager.ToolWindows.Count > 0 )
			{
				foreach( ToolWindow window in this.DockLayoutManager.ToolWindows )
				{
					window.SuspendSizeChanged();

					currentWindows.Add( window );
				}
			}

			this.DockLayoutManager.SuspendLayout();
			m_mainDockManager.SuspendLayout();

			try
			{
				foreach( Control ctrl in this.Controls )
				{
					DockedWindow wnd = ctrl as DockedWindow;

					if( wnd != null && wnd.ToolWindows.Count > 0 )
					{
						wnd.DockDefault();
					}
				}
			}
			finally
			{
				m_mainDockManager.ResumeLayout();
				this.DockLayoutManager.ResumeLayout();
				this.Release();
			}

			if( currentWindows.Count > 0 )
			{
				foreach( ToolWindow window in currentWindows )
				{
					window.ResumeSizeChanged();
				}
			}
		}

		public void Float( Rectangle screenBounds )
		{
			if( !screenBounds.IsEmpty )
				this.Bounds = screenBounds;
		}

		#endregion

		/// <summary>
		/// One drag manager per floating window; WndProc feeds it mouse messages.
		/// </summary>
		private DockDragManager m_dragManager = new DockDragManager();
		/// <summary>
		/// Screen point of a caption press that hasn't turned into a drag yet. Point.Empty means no
		/// press, so a press exactly at screen (0,0) counts as none.
		/// </summary>
		private Point m_mouseDownPosition = Point.Empty;

		/// <summary>
		/// Returns the focused DockedWindow. Because activeWindow is reassigned for every control,
		/// when none is focused the result is the last control in Controls if that is a
		/// DockedWindow. Otherwise it is the first DockedWindow that holds tool windows, or null.
		/// </summary>
		private DockedWindow GetActiveDockedWindow()
		{
			DockedWindow activeWindow = null;
			DockedWindow firstWindow = null;
			foreach( Control ctrl in this.Controls )
			{
				activeWindow = ctrl as DockedWindow;
				if( activeWindow != null )
				{
					if( activeWindow.Focused == true )
						break;

					if( ( firstWindow == null ) && ( activeWindow.ToolWindows.Count > 0 ) )
						firstWindow = activeWindow;
				}
			}

			if( activeWindow == null )
				activeWindow = firstWindow;
			
			return activeWindow;
		}

		/// <summary>
		/// Starts a drag directly, without the DragSize threshold. Any pending caption press is
		/// dropped, and mouse capture routes later moves and the button-up to WndProc.
		/// </summary>
		protected internal void StartDragging( Point initialDragPosition )
		{
			this.Focus();

			m_mouseDownPosition = Point.Empty;
			m_dragManager.BeginDrag( initialDragPosition, this );
			this.Capture = true;
		}

		internal ToolWindow GetActiveToolWindow()
		{
			DockedWindow activeWindow = this.GetActiveDockedWindow();

			ToolWindow activeToolWindow = null;

			// Prefers the selected tab and falls back to the first tool window.
			if( ( activeWindow != null ) && ( activeWindow.ToolWindows.Count > 0 ) )
				activeToolWindow = ( activeWindow.SelectedToolWindow == null ) ? activeWindow.ToolWindows[ 0 ] : activeWindow.SelectedToolWindow ;

			return activeToolWindow;
		}

		/// <summary>
		/// Does nothing unless the main manager's host form is an MDI container. The while loop
		/// ends only if switching a tool window to Mdi removes it from wnd.ToolWindows; AddRef and
		/// Release bracket the loop as in DockTo.
		/// </summary>
		public void MakeMdiChildren()
		{
			DockLayoutManager manager = ( this.DockLayoutManager == null ) ? null : this.DockLayoutManager.MainDockManager;

			if( manager == null )
				return;

			Form mainForm = manager.DockHost.FindForm();
			if( ( mainForm == null ) || ( mainForm.IsMdiContainer == false ) )
				return;

			this.AddRef();
			DockedWindow wnd = null;

			foreach( Control ctrl in this.Controls )
			{
				wnd = ctrl as DockedWindow;

				if( wnd != null )
				{
					while( wnd.ToolWindows.Count > 0 )
						wnd.ToolWindows[ 0 ].State = ToolWindowState.Mdi;
				}
			}

			this.Release();
		}

		public void MakeSelectedWindowMdiChild()
		{
			ToolWindow activeToolWindow = this.GetActiveToolWindow();
			if( activeToolWindow != null )
				activeToolWindow.State = ToolWindowState.Mdi;
		}

		public void MakeAutoHide()
		{
			ToolWindow activeToolWindow = this.GetActiveToolWindow();
			if( activeToolWindow != null )
				activeToolWindow.State = ToolWindowState.AutoHide;
		}

		/// <summary>
		/// Only AutoHide, Docked and Mdi act, and any other state is ignored. AutoHide and Mdi
		/// affect the active tool window only, while Docked docks every DockedWindow.
		/// </summary>
		public void SetState( ToolWindowState state )
		{
			switch( state )
			{
				case ToolWindowState.AutoHide:
					this.MakeAutoHide();
					break;

				case ToolWindowState.Docked:
					this.DockDefault();
					break;

				case ToolWindowState.Mdi:
					this.MakeSelectedWindowMdiChild();
					break;
			}
		}

		#region IDockable implementation

		public bool DragCanDock
		{
			get
			{
				// Follows the nested manager, which mirrors the main manager's AllowDocking.
				return this.DockLayoutManager.AllowDocking;
			}
		}

		public bool DragCanFloat
		{
			get
			{
				return true;
			}
		}

		public Rectangle FloatingWindowBounds
		{
			get
			{
				return this.Bounds;
			}
		}

		void IDockable.DragBegan()
		{
		}

		void IDockable.DragEnded()
		{
			this.Capture = false;
		}

		#endregion

		public DockLayoutManager MainDockLayoutManager
		{
			get
			{
				return m_mainDockManager;
			}
		}

		public DockLayoutManager DockLayoutManager
		{
			get
			{
				return m_dockManager;
			}
		}

		/// <summary>
		/// With one DockedWindow showing tool windows, its caption is hidden and its text becomes
		/// the form title. With several, each shows its own caption and the title is blanked. With
		/// none, captions are left as they are and the form is hidden. While the main layout is
		/// suspended, only m_visible is updated, to be applied on LayoutResumed.
		/// </summary>
		public void UpdateVisibility()
		{
			ArrayList nonEmptyDockedWindows = new ArrayList();
			foreach( Control ctrl in this.Controls )
			{
				DockedWindow wnd = ctrl as DockedWindow;

				if( ( wnd != null ) && ( wnd.ContainsVisibleToolWindows() ) )
					nonEmptyDockedWindows.Add( wnd );
			}

			if( nonEmptyDockedWindows.Count == 1 )
			{
				DockedWindow wnd = ( DockedWindow )nonEmptyDockedWindows[ 0 ];
				wnd.CaptionVisible = false;
				this.Text = wnd.Text;
			}
			else if( nonEmptyDockedWindows.Count > 1 )
			{
				foreach( DockedWindow wnd in nonEmptyDockedWindows )
				{
					wnd.CaptionVisible = true;
				}
				this.Text = string.Empty;
			}

			if( m_mainDockManager.IsLayoutSuspended )
				m_visible = ( nonEmptyDockedWindows.Count > 0 );
			else
				this.Visible = ( nonEmptyDockedWindows.Count > 0 );
		}

		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				// An empty title is stored as a single space, so assigning string.Empty, as
				// UpdateVisibility does, leaves one space.
				base.Text = ( value.Length == 0 ) ? " " : value;
			}
		}

		private const int WM_PAINT = 0x000F;
		private const int WM_CANCELMODE = 0x001F;
		private const int WM_CONTEXTMENU = 0x007B;
		private const uint WM_NCHITTEST = 0x0084;
		private const int WM_NCLBUTTONDOWN = 0x00A1;
		private const int WM_NCLBUTTONDBLCLK = 0x00A3;
		private const int WM_SYSCOMMAND = 0x0112;
		private const int WM_MOUSEMOVE = 0x0200;
		private const int WM_LBUTTONUP = 0x0202;
		private const int WM_MOUSEFIRST = 0x0200;
		private const int WM_MOUSELAST = 0x020D;
		private const int SC_CLOSE = 0xF060;
		private const int HTCAPTION = 2;
		private const int HTCLOSE = 20;

		protected override void WndProc( ref Message m )
		{
			// Without a drag manager, messages go straight to the base handler.
			if( m_dragManager == null )
			{
				base.WndProc ( ref m );
				return;
			}

			switch( m.Msg )
			{
				case WM_PAINT :
				{
					// Marks the first paint since the last visibility change; the message still
					// goes on to base.
					m_bIsDrawnFirstTime = true;
					break;
				}
				case WM_CONTEXTMENU :
				{
					Point currentMousePosition = Control.MousePosition;

					// Only allow contextmenu only when right clicking on the Caption
					if( this.MainDockLayoutManager != null )
					{
						Rectangle clientRectangle = this.ClientRectangle;

						// The main manager's menu appears only for clicks outside the client area,
						// such as on the caption. The message is consumed in every case and never
						// reaches the base handler.
						if( !clientRectangle.Contains( this.PointToClient( currentMousePosition ) ) )
							this.MainDockLayoutManager.ContextMenu.Show( this, currentMousePosition );
					}

					m.Result = System.IntPtr.Zero;
					return;
				}

				case WM_CANCELMODE :
				{
					// WM_CANCELMODE cancels a running drag.
					if( m_dragManager.Dragging )
						m_dragManager.CancelDrag();

					break;
				}

				case WM_SYSCOMMAND :
				{
					// Closing through the caption's close button
					if( m.WParam.ToInt32() == SC_CLOSE )
					{
						// LParam holds the screen point of the click. Only a hit on the close
						// button raises OnFloatingWindowClosed, and the close itself still runs
						// through base and OnClosing.
						int ntHit = Messages.SendMessage( this.Handle, WM_NCHITTEST, 0, m.LParam.ToInt32() );
						if( ntHit == HTCLOSE )
							this.OnFloatingWindowClosed();
					}

					break;
				}

				case WM_NCLBUTTONDBLCLK :
				{
					// Double-clicking the caption docks the contents back when docking is allowed.
					// The message is consumed either way, so the default caption double-click
					// action doesn't run.
					if( m.WParam.ToInt32() == HTCAPTION )
					{
						if( m_dockManager.AllowDocking )
							this.DockDefault();

						return;
					}
					break;
				}

				case WM_NCLBUTTONDOWN :
				{
					if( m.WParam.ToInt32() == HTCAPTION )
					{
						// Bring the form in the frontmost
						this.Activate();
						// Non-client LParam is in screen coordinates, with X in the low word and Y
						// in the high word. The press is only recorded and the mouse captured.
						// Returning without calling base keeps the system move loop from starting,
						// so WM_MOUSEMOVE decides when a drag begins.
						Point currentPoint = new Point( m.LParam.ToInt32() );
						m_mouseDownPosition = currentPoint;
						this.Capture = true;
						m.Result = System.IntPtr.Zero;
						return;
					}
					break;
				}
				case WM_MOUSEMOVE :
				{
					Point currentMousePosition = Control.MousePosition;
					// Example: with DragSize 4x4 and a press at (100,100), a move to (103,104)
					// starts the drag because the vertical distance of 4 reaches the height.
					// Clearing m_mouseDownPosition sends later moves to the Drag branch.
					if( ( m_mouseDownPosition != Point.Empty )
						&& ( ( Math.Abs( m_mouseDownPosition.X - currentMousePosition.X ) >= SystemInformation.DragSize.Width )
							|| ( Math.Abs( m_mouseDownPosition.Y - currentMousePosition.Y ) >= SystemInformation.DragSize.Height ) ) )
					{
						if( !m_dragManager.Dragging )
						{
							m_mouseDownPosition = Point.Empty;
							m_dragManager.BeginDrag( currentMousePosition, this );
						}
					}
					else if( m_dragManager.Dragging )
					{
						// The client-coordinate LParam of WM_MOUSEMOVE is converted to screen
						// coordinates for the drag manager.
						m_dragManager.Drag( this.PointToScreen( new Point( m.LParam.ToInt32() ) ) );
					}
					break;
				}
				case WM_LBUTTONUP :
				{
					if( m_dragManager.Dragging )
					{
						// Finishing a drag consumes the button-up; a press that never became a
						// drag only releases capture.
						m_dragManager.EndDrag( this.PointToScreen( new Point( m.LParam.ToInt32() ) ) );
						return;
					}

					if( m_mouseDownPosition != Point.Empty )
					{
						m_mouseDownPosition = Point.Empty;
						this.Capture = false;
					}

					break;
				}
			}

			// During a drag, every mouse message is consumed before it reaches the base handler.
			if( m_dragManager.Dragging )
			{
				if( ( m.Msg >= WM_MOUSEFIRST ) && ( m.Msg <= WM_MOUSELAST ) )
					return;
			}

			base.WndProc ( ref m );
		}

		#region IDockTarget Members

		/// <summary>
		/// mousePosition is in client coordinates; it is converted to screen coordinates for the
		/// caption hit test.
		/// </summary>
		bool IDockTarget.IsDockingPoint( Point mousePosition, ref Control dockTarget, out DockPosition dockPosition )
		{
			// Find out if the mouse cursor is on the window's caption
			Point location = this.PointToScreen( mousePosition );
			// Packs the screen point the way WM_NCHITTEST expects, Y in the high word and X in the
			// low word: (300,40) gives 40<<16 | 300 = 2621740.
			int valueToSend = location.Y << 16 | location.X;
			int ntHit = Messages.SendMessage( this.Handle, WM_NCHITTEST, 0, valueToSend );
			if( ntHit == HTCAPTION )
			{
				int nVisibleToolWindowsCount = 0;
				DockedWindow candidate = null;

				//check if FloatingWindow contains only one DockedWindow with 
				//visible ToolWindow
				foreach( Control ctrl in this.Controls )
				{
					DockedWindow wnd = ctrl as DockedWindow;
					if( ( wnd != null ) && ( wnd.ContainsVisibleToolWindows() ) )
					{
						nVisibleToolWindowsCount++;
						candidate = wnd;
					}
				}

				// Over the caption with exactly one DockedWindow showing tool windows, the drop
				// groups into that window. Otherwise the nested manager hit-tests the client area,
				// and dockTarget is left as passed.
				if( nVisibleToolWindowsCount == 1 )
				{
					dockTarget = candidate;
					dockPosition = DockPosition.Group;
					return true;
				}
			}

			return m_dockManager.IsDockingPointHelper( this.ClientRectangle, mousePosition, out dockPosition );
		}

		#endregion

		/// <summary>
		/// Mirrors the main manager's setting into the nested one; ControlBox follows AllowHide as
		/// in the constructor.
		/// </summary>
		private void m_mainDockManager_AllowHideChanged( object sender, EventArgs e )
		{
			m_dockManager.AllowHide = m_mainDockManager.AllowHide;
			this.ControlBox = m_mainDockManager.AllowHide;
		}

		private void m_mainDockManager_AllowDockingChanged( object sender, EventArgs e )
		{
			m_dockManager.AllowDocking = m_mainDockManager.AllowDocking;
		}

		private void m_mainDockManager_AllowFloatingChanged( object sender, EventArgs e )
		{
			m_dockManager.AllowFloating = m_mainDockManager.AllowFloating;
		}

		/// <summary>
		/// Applies the visibility recorded in m_visible while the layout was suspended.
		/// </summary>
		private void m_mainDockManager_LayoutResumed( object sender, EventArgs e )
		{
			this.Visible = m_visible;
		}

		/// <summary>
		/// Called from WM_SYSCOMMAND when the close button is hit; calls OnClosed on every tool
		/// window of the nested manager.
		/// </summary>
		protected virtual void OnFloatingWindowClosed()
		{
			if( this.m_dockManager != null )
			{
				ToolWindowCollection toolWindows = this.m_dockManager.ToolWindows;

				if( toolWindows != null )
				{
					if( toolWindows.Count > 0 )
					{
						foreach( ToolWindow toolWindow in this.m_dockManager.ToolWindows )
						{
							toolWindow.OnClosed( EventArgs.Empty );
						}
					}
				}
			}
		}

		/// <summary>
		/// Default size set by the constructor, before any saved bounds are applied.
		/// </summary>
		public static readonly Size StartupSize = new Size( 300, 300 );
	}
}
