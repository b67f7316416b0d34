/*
 * Holds a group of tool windows under a caption bar, with a tab strip that is shown only when more
 * than one tool window is present. Add, remove and reorder events from the tool window collection
 * drive the child controls, the tabs and the selection, which is kept as an index into that
 * collection. Docking, floating and auto-hide each act on the first tool window and then group the
 * remaining ones onto it. During these moves the window keeps itself alive with AddRef/Release and
 * suspends the layout manager until the move ends. A reference count, plus a list of the tool
 * windows that took references, decides when the window disposes itself, and that list is what
 * gets saved when the window holds no tool windows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using System.Collections;

namespace Xceed.DockingWindows
{
	internal class DockedWindow : ContainerControl, IToolWindowHost, IDockable, IDockTarget
	{
		#region Constructors

		/// <summary>
		/// Wires the collection and manager events, builds the caption and the hidden tab strip,
		/// and adds itself to the dock host; only instances built here are unregistered from the
		/// manager on dispose.
		/// </summary>
		public DockedWindow( DockLayoutManager dockManager, Control dockTarget, DockPosition dockPosition )
			: this( dockManager )
		{
			m_toolWindows.ToolWindowAdded += new ToolWindowEventHandler( m_toolWindows_ToolWindowAdded );
			m_toolWindows.ToolWindowRemoved += new ToolWindowEventHandler( m_toolWindows_ToolWindowRemoved );
			m_toolWindows.ToolWindowOrderChanged += new ToolWindowEventHandler( m_toolWindows_ToolWindowOrderChanged );

			m_dockManager.AllowAutoHideChanged += new EventHandler( m_dockManager_AllowAutoHideChanged );
			m_dockManager.AllowHideChanged += new EventHandler( m_dockManager_AllowHideChanged );

			this.SetStyle( ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true );

			ApplyCaptionAppearance();
			m_caption.PinButtonVisible = m_dockManager.AllowAutoHide;
			m_caption.CloseButtonVisible = m_dockManager.AllowHide;
			this.Controls.Add( m_caption );

			m_tabStrip = new DockedWindowTabStrip();
			ApplyTabStripAppearance();
			// Stays hidden until a second tool window arrives; the added and removed handlers
			// recompute this from the collection count.
			m_tabStrip.Visible = false;
			m_tabStrip.SelectedTabChanged += new EventHandler( m_tabStrip_SelectedTabChanged );
			this.Controls.Add( m_tabStrip );

			this.Size = new Size( 300, 300 );

			m_dockManager.DockHost.Controls.Add( this );
			// A null target combined with DockPosition.Group skips registration with the manager,
			// so the window is then only a child of the dock host.
			if( ( dockTarget != null ) || ( dockPosition != DockPosition.Group ) )
				m_dockManager.AddDockedWindow( this, dockTarget, dockPosition );

			// Set last, so that Dispose unregisters only windows that went through this
			// constructor; the protected constructor leaves it false.
			m_mustRemoveFromDockManager = true;
		}

		/// <summary>
		/// Stores only the manager; the public constructor chains here first, so m_dockManager is
		/// set before any event wiring uses it.
		/// </summary>
		protected DockedWindow( DockLayoutManager dockManager )
		{
			if( dockManager == null )
				throw new ArgumentNullException( "dockManager" );

			m_dockManager = dockManager;
			m_mustRemoveFromDockManager = false;
		}
		#endregion

		#region Private members

		private DockedWindowCaption m_caption = new DockedWindowCaption();

		/// <summary>
		/// Index into m_toolWindows of the selected tool window, or -1 for none; SelectedToolWindow
		/// resets it to -1 when removals leave it past the end.
		/// </summary>
		private int m_selectedToolWindowIndex = -1;
		private ToolWindowCollection m_toolWindows = new ToolWindowCollection();

		/// <summary>
		/// Tool windows that called AddRef with themselves as the source, each recorded once;
		/// SaveXml falls back to this list when the window is empty, and SetAutoHidePosition
		/// updates it.
		/// </summary>
		private ToolWindowCollection m_referencingToolWindows = new ToolWindowCollection();
		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( m_dockManager != null )
				{
					m_dockManager.AllowAutoHideChanged -= new EventHandler( m_dockManager_AllowAutoHideChanged );
					m_dockManager.AllowHideChanged -= new EventHandler( m_dockManager_AllowHideChanged );

					if( m_mustRemoveFromDockManager )
					{
						m_dockManager.RemoveDockedWindow( this );
						// A host being disposed removes its children itself; removing one then loops in Mono's SelectNextControl.
						if( m_dockManager.DockHost != null && !m_dockManager.DockHost.Disposing )
							m_dockManager.DockHost.Controls.Remove( this );
					}

					// With the manager cleared, the Apply…Appearance methods return early from
					// then on.
					m_dockManager = null;
				}

				if( m_caption != null )
				{
					m_caption.Dispose();
					m_caption = null;
				}

				if( m_tabStrip != null )
				{
					m_tabStrip.SelectedTabChanged -= new EventHandler( m_tabStrip_SelectedTabChanged );
					m_tabStrip.Dispose();
					m_tabStrip = null;
				}

				if( m_toolWindows != null )
				{
					m_toolWindows.ToolWindowAdded -= new ToolWindowEventHandler( m_toolWindows_ToolWindowAdded );
					m_toolWindows.ToolWindowRemoved -= new ToolWindowEventHandler( m_toolWindows_ToolWindowRemoved );
					m_toolWindows.ToolWindowOrderChanged -= new ToolWindowEventHandler( m_toolWindows_ToolWindowOrderChanged );

					// The handlers were detached above, so clearing the collection cannot re-enter
					// the removed handler after the caption and tab strip are gone.
					m_toolWindows.Clear();
				}
			}
			base.Dispose( disposing );
		}

		#region IToolWindowHost Members

		public int AddRef()
		{
			return AddRef( null );
		}

		/// <summary>
		/// Records source once, ignoring duplicates, while a null source only counts; returns the
		/// incremented count.
		/// </summary>
		public int AddRef( ToolWindow source )
		{
			if( ( source != null ) && !m_referencingToolWindows.Contains( source ) )
				m_referencingToolWindows.Add( source );

			return ++m_refCount;
		}

		public int Release()
		{
			return Release( null );
		}

		/// <summary>
		/// Example: after two AddRef calls, Release returns 1 and then 0, and the second call
		/// disposes this control, which runs Dispose(true) above.
		/// </summary>
		public int Release( ToolWindow source )
		{
			if( ( source != null ) && m_referencingToolWindows.Contains( source ) )
				m_referencingToolWindows.Remove( source );

			int res = --m_refCount;
			if( res <= 0 )
				base.Dispose();
			return res;
		}

		#endregion

		public bool CaptionVisible
		{
			get
			{
				return m_caption.Visible;
			}
			set
			{
				m_caption.Visible = value;
			}
		}

		/// <summary>
		/// Reports 0 while the caption is hidden, so size arithmetic ignores it.
		/// </summary>
		public int CaptionHeight
		{
			get
			{
				if( !CaptionVisible )
					return 0;

				return m_caption.Height;
			}
		}

		public int TabStripHeight
		{
			get
			{
				if( !m_tabStrip.Visible )
					return 0;

				return m_tabStrip.Height;
			}
		}

        /// <summary>
        /// Adds the visible chrome to a tool window size; for example, 200x150 with a 20-pixel
        /// caption and a 24-pixel visible tab strip gives 200x194.
        /// </summary>
        public Size GetSizeFromToolWindowSize( Size toolWindowSize )
        {
            return new Size( toolWindowSize.Width, toolWindowSize.Height + this.CaptionHeight + this.TabStripHeight );
        }

		/// <summary>
		/// Copies the manager's current tab strip appearance and render style; does nothing once
		/// the manager or the strip has been cleared by Dispose.
		/// </summary>
		public void ApplyTabStripAppearance()
		{
			if( ( m_dockManager == null ) || ( m_tabStrip == null ) )
				return;

			TabStripAppearance appearance = m_dockManager.TabStripAppearance;

			m_tabStrip.ShowDragHints = appearance.ShowDragHints;
			m_tabStrip.AllowDrag = appearance.AllowDrag;
			m_tabStrip.Style = m_dockManager.Style;
			m_tabStrip.Height = appearance.Height;
			m_tabStrip.BackColor = appearance.BackColor;
			m_tabStrip.TabBackColor = appearance.TabBackColor;
			m_tabStrip.TabForeColor = appearance.TabForeColor;
			m_tabStrip.TabBorderColor = appearance.TabBorderColor;
			m_tabStrip.Font = appearance.TabFont;
			m_tabStrip.SelectedTabBackColor = appearance.SelectedTabBackColor;
			m_tabStrip.SelectedTabForeColor = appearance.SelectedTabForeColor;
			m_tabStrip.SelectedTabFont = appearance.SelectedTabFont;
		}

		public void ApplyCaptionAppearance()
		{
			if( ( m_dockManager == null ) || ( m_caption == null ) )
				return;

			CaptionAppearance appearance = m_dockManager.CaptionAppearance;

			m_caption.Height = appearance.Height;
			m_caption.BackColor = appearance.BackColor;
			m_caption.ForeColor = appearance.ForeColor;
			m_caption.BorderColor = appearance.BorderColor;
			m_caption.Font = appearance.Font;
			m_caption.InactiveBackColor = appearance.InactiveBackColor;
			m_caption.InactiveForeColor = appearance.InactiveForeColor;
			m_caption.InactiveBorderColor = appearance.InactiveBorderColor;
			m_caption.InactiveFont = appearance.InactiveFont;
		}

		/// <summary>
		/// Any tool window in the collection counts here, whatever its own visibility; virtual so
		/// derived windows can change the test.
		/// </summary>
		public virtual bool ContainsVisibleToolWindows()
		{
			return ( this.ToolWindows.Count > 0 );
		}

		/// <summary>
		/// With two or more tool windows, writes a ToolWindowGroup element carrying the selected
		/// key and the group size, and each child is saved without a size; a single tool window
		/// saves itself with the group size; none writes nothing.
		/// </summary>
		public void SaveXml( XmlWriter writer )
		{
			// A 0x0 size, meaning the window is collapsed, falls back to the size that
			// SetBoundsCore remembered before collapsing.
			Size lastKnownGoodSize = ( this.Size.IsEmpty ) ? m_lastKnownGoodSize : this.Size;

			ToolWindowCollection savedToolWindows = m_toolWindows;
			if( m_toolWindows.Count == 0 )
				savedToolWindows = m_referencingToolWindows;

			if( savedToolWindows.Count > 1 )
			{
				writer.WriteStartElement( "ToolWindowGroup" );
				if( this.SelectedToolWindow != null )
					writer.WriteAttributeString( "selectedKey", this.SelectedToolWindow.Key );
				writer.WriteAttributeString( "width", lastKnownGoodSize.Width.ToString( CultureInfo.InvariantCulture ) );
				writer.WriteAttributeString( "height", lastKnownGoodSize.Height.ToString( CultureInfo.InvariantCulture ) );

				foreach( ToolWindow toolWindow in savedToolWindows )
				{
					toolWindow.SaveXml( writer, true, Size.Empty );
				}

				writer.WriteEndElement();
			}
			else if( savedToolWindows.Count == 1 )
			{
				savedToolWindows[0].SaveXml( writer, true, lastKnownGoodSize );
			}
		}

		/// <summary>
		/// Applies only to the tool windows that hold references, not to those currently hosted.
		/// </summary>
		public void SetAutoHidePosition( AutoHidePosition position )
		{
			foreach( ToolWindow toolWindow in m_referencingToolWindows )
			{
				toolWindow.AutoHidePosition = position;
			}
		}

		public void UpdateFocusVisuals()
		{
			if( m_caption != null )
				m_caption.UpdateFocusVisuals();
		}

		/// <summary>
		/// Double-clicking the caption floats the whole group with empty bounds, and only when the
		/// manager allows floating.
		/// </summary>
		public virtual void OnCaptionDoubleClicked()
		{
			if( this.DockLayoutManager.AllowFloating )
				this.Float( Rectangle.Empty );
		}

		/// <summary>
		/// Remembers the current size when bounds collapse to 0x0 (both dimensions zero) and
		/// forgets it when a non-empty size arrives. Example: at 300x200, SetBounds to 0x0 stores
		/// 300x200; a later 250x200 clears it.
		/// </summary>
		protected override void SetBoundsCore( int x, int y, int width, int height, BoundsSpecified specified )
		{
			Size size = new Size( width, height );
			if( size.IsEmpty )
			{
				if( !this.Size.IsEmpty )
					m_lastKnownGoodSize = this.Size;
			}
			else
			{
				m_lastKnownGoodSize = Size.Empty;
			}

			base.SetBoundsCore( x, y, width, height, specified );
		}

		protected virtual void UpdateVisibility()
		{
			// Relayout by the manager; the floating subclass also refreshes its floating window
			// before calling this.
			m_dockManager.UpdateLayout();
		}

		/// <summary>
		/// Switches the first tool window to auto-hide, groups the others onto it and restores the
		/// earlier selection. Tool window size and visibility events stay suspended until layout
		/// has resumed and this window's own reference is released.
		/// </summary>
		public void MakeAutoHide()
		{
			if( this.ToolWindows.Count == 0 )
				return;

			// Taken before anything moves, so tool windows releasing this host as they leave
			// cannot dispose it mid-loop.
			this.AddRef();
			// A copy of the list is needed because ToolWindows empties during the move, while the
			// resume calls in finally still need every window.
			ArrayList targetToolWindows = new ArrayList();
			if( this.ToolWindows.Count > 0 )
			{
				foreach( ToolWindow toolWindow in this.ToolWindows )
				{
					toolWindow.SuspendSizeChanged();
					toolWindow.SuspendVisibleChangedRising();
					targetToolWindows.Add( toolWindow );
				}
			}

			this.DockLayoutManager.SuspendLayout();
			try
			{
				ToolWindow selectedToolWindow = this.SelectedToolWindow;
				ToolWindow targetWindow = this.ToolWindows[ 0 ];
				targetWindow.State = ToolWindowState.AutoHide;

				// The loop depends on DockTo taking each tool window out of this collection, so
				// that index 0 advances until the collection is empty.
				while( this.ToolWindows.Count > 0 )
					this.ToolWindows[ 0 ].DockTo( targetWindow, DockPosition.Group );

				// Reapplies the selection saved before the move in whichever group the selected
				// tool window ended up in.
				if( ( selectedToolWindow != null ) && ( selectedToolWindow.ParentGroup != null ) )
					selectedToolWindow.ParentGroup.SelectedToolWindow = selectedToolWindow;
			}
			finally
			{
				this.DockLayoutManager.ResumeLayout();
				this.Release();
				if( targetToolWindows.Count > 0 )
				{
					foreach( ToolWindow toolWindow in targetToolWindows )
					{
						toolWindow.ResumeVisibleChangedRising();
						toolWindow.ResumeSizeChanged();
					}
				}
			}
		}
		#region IDockable Members

		bool IDockable.CanDockTo( Control target )
		{
			//Docking a DockedWindow to itself makes no sense
			return !( this == target );
		}

		/// <summary>
		/// Docks the first tool window against targetWindow at position, then groups the rest onto
		/// it; an empty window does nothing.
		/// </summary>
		public virtual void DockTo( ToolWindow targetWindow, DockPosition position )
		{
			if( targetWindow == null )
				throw new ArgumentNullException( "targetWindow" );

			if( this.ToolWindows.Count == 0 )
				return;

			this.AddRef();
			this.DockLayoutManager.SuspendLayout();
			try
			{
				ToolWindow selectedToolWindow = this.SelectedToolWindow;

				ToolWindow baseWindow = this.ToolWindows[ 0 ];
				baseWindow.DockTo( targetWindow, position );

				while( this.ToolWindows.Count > 0 )
					this.ToolWindows[ 0 ].DockTo( baseWindow, DockPosition.Group );

				if( ( selectedToolWindow != null ) && ( selectedToolWindow.ParentGroup != null ) )
					selectedToolWindow.ParentGroup.SelectedToolWindow = selectedToolWindow;
			}
			finally
			{
				this.DockLayoutManager.ResumeLayout();
				this.Release();
			}
		}

		public virtual void DockTo( DockTargetHost targetHost, DockPosition position )
		{
			// Group is rejected before anything else, even when the window is empty.
			if( position == DockPosition.Group )
				throw new InvalidOperationException( "DockPosition.Group is not allowed by DockToClientHost." );

			if( this.ToolWindows.Count == 0 )
				return;

			this.AddRef();
			this.DockLayoutManager.SuspendLayout();
			try
			{
				ToolWindow selectedToolWindow = this.SelectedToolWindow;

				ToolWindow baseWindow = this.ToolWindows[ 0 ];
				baseWindow.DockTo( targetHost, position );

				while( this.ToolWindows.Count > 0 )
					this.ToolWindows[ 0 ].DockTo( baseWindow, DockPosition.Group );

				if( ( selectedToolWindow != null ) && ( selectedToolWindow.ParentGroup != null ) )
					selectedToolWindow.ParentGroup.SelectedToolWindow = selectedToolWindow;
			}
			finally
			{
				this.DockLayoutManager.ResumeLayout();
				this.Release();
			}
		}

		public virtual void DockDefault()
		{
			//do nothing
		}

		/// <summary>
		/// Floats the first tool window at screenBounds and groups the rest into it. Events resume
		/// only after layout resumes and the reference is released.
		/// </summary>
		public virtual void Float( Rectangle screenBounds )
		{
			if( this.ToolWindows.Count == 0 )
				return;

			this.AddRef();
			ArrayList targetToolWindows = new ArrayList();
			if( ( this.ToolWindows != null ) && ( this.ToolWindows.Count > 0 ) )
			{
				foreach( ToolWindow toolWindow in this.ToolWindows )
				{
					toolWindow.SuspendVisibleChangedRising();
					toolWindow.SuspendSizeChanged();
					targetToolWindows.Add( toolWindow );
				}
			}

			this.DockLayoutManager.SuspendLayout();
			try
			{
				ToolWindow selectedToolWindow = this.SelectedToolWindow;
				ToolWindow baseWindow = this.ToolWindows[ 0 ];
				( ( IDockable )baseWindow ).Float( screenBounds );

				while( this.ToolWindows.Count > 0 )
				{
					// Example: with empty bounds, as from a double-click, a tool window that has
					// floated before returns to its own floating placement instead of joining the
					// group.
					if( screenBounds.IsEmpty && this.ToolWindows[ 0 ].HasBeenFloating )
						( ( IDockable )this.ToolWindows[ 0 ] ).Float( screenBounds );
					else
						this.ToolWindows[ 0 ].DockTo( baseWindow, DockPosition.Group );
				}

				if( ( selectedToolWindow != null ) && ( selectedToolWindow.ParentGroup != null ) )
					selectedToolWindow.ParentGroup.SelectedToolWindow = selectedToolWindow;
			}
			finally
			{
				this.DockLayoutManager.ResumeLayout();
				this.Release();
			}

			if( targetToolWindows.Count > 0 )
			{
				foreach( ToolWindow toolWindow in targetToolWindows )
				{
					toolWindow.ResumeVisibleChangedRising();
					toolWindow.ResumeSizeChanged();
				}
				targetToolWindows.Clear();
			}
		}

		public virtual bool DragCanDock
		{
			get
			{
				return this.DockLayoutManager.AllowDocking;
			}
		}

		public virtual bool DragCanFloat
		{
			get
			{
				return this.DockLayoutManager.AllowFloating;
			}
		}

		/// <summary>
		/// The first tool window's floating bounds stand for the whole group; Rectangle.Empty when
		/// there are none.
		/// </summary>
		public virtual Rectangle FloatingWindowBounds
		{
			get
			{
				if( this.ToolWindows.Count == 0 )
					return Rectangle.Empty;

				return this.ToolWindows[ 0 ].FloatingWindowBounds;
			}
		}

		void IDockable.DragBegan()
		{
			//do nothing
		}

		void IDockable.DragEnded()
		{
			//do nothing
		}

		#endregion

		protected override void OnTextChanged( EventArgs e )
		{
			if( m_caption != null )
				m_caption.Text = this.Text;
			
			base.OnTextChanged( e );
		}

		/// <summary>
		/// Each child that is added re-fronts the selected tool window, so it stays above the
		/// others in z-order.
		/// </summary>
		protected override void OnControlAdded( ControlEventArgs e )
		{
			BringSelectedToolWindowToFront();
			base.OnControlAdded( e );
		}

		/// <summary>
		/// Acts only when there is a single tool window or focus is wanted; then it raises the
		/// selection, syncs the text and tab, and refreshes the floating window when this is a
		/// floating subclass.
		/// </summary>
		private void BringSelectedToolWindowToFront()
		{
			ToolWindow selectedToolWindow = this.SelectedToolWindow;
			if( selectedToolWindow != null )
			{
				if( ( this.ToolWindows.Count == 1 ) || this.MustSetFocus )
				{
					selectedToolWindow.BringToFront();
					if( this.MustSetFocus )
						selectedToolWindow.Focus();
					this.Text = selectedToolWindow.Text;
					m_caption.Text = selectedToolWindow.Text;
					m_tabStrip.SelectedTab = selectedToolWindow.Tab;

					DockedWindowFloating thisFloating = this as DockedWindowFloating;
					if( thisFloating != null )
					{
						thisFloating.FloatingWindow.UpdateVisibility();
					}
				}
			}
		}

		protected bool MustSetFocus
		{
			get
			{
				return m_mustSetFocus;
			}
		}

		internal void ShowContextMenu()
		{
			if( this.DockLayoutManager != null )
				this.DockLayoutManager.MainDockManager.ContextMenu.Show( this, Control.MousePosition );
		}

		/// <summary>
		/// The flag turns off the setter's own front/text/tab work when several windows exist, so
		/// those steps are repeated here without focusing; finally restores the flag even on
		/// failure.
		/// </summary>
		internal void SetSelectedToolWindowNoFocus( ToolWindow selectedToolWindow )
		{
			try
			{
				m_mustSetFocus = false;
				this.SelectedToolWindow = selectedToolWindow;
				if( selectedToolWindow != null )
				{
					selectedToolWindow.BringToFront();
					this.Text = selectedToolWindow.Text;
					m_caption.Text = selectedToolWindow.Text;
					m_tabStrip.SelectedTab = selectedToolWindow.Tab;
				}
			}
			finally
			{
				m_mustSetFocus = true;
			}
		}

		internal Rectangle CaptionBounds
		{
			get
			{
				return m_caption.Bounds;
			}
		}

		/// <summary>
		/// Removes the caption height from the top and the tab strip height from the bottom; for
		/// example, 300x300 with a 20-pixel caption and a 24-pixel strip gives Y 20 and height 256.
		/// </summary>
		internal Rectangle CustomClientRectangle
		{
			get
			{
				Rectangle rect = this.ClientRectangle;

				if( this.CaptionVisible )
				{
					Rectangle toRemoveCaption = m_caption.Bounds;
					rect.Y += toRemoveCaption.Height;
					rect.Height -= toRemoveCaption.Height;
				}

				if( m_tabStrip.Visible )
				{
					Rectangle toRemove = m_tabStrip.Bounds;
					rect.Height -= toRemove.Height;
				}

				return rect;
			}
		}

		private void SyncSelectedWindowWithTab()
		{
			// No selected tab, or a tab that is not a ToolWindowTab, clears the selection.
			ToolWindowTab tab = m_tabStrip.SelectedTab as ToolWindowTab;
			this.SelectedToolWindow = ( tab != null ) ? tab.ToolWindow : null;
		}

		/// <summary>
		/// The new tool window takes focus unless it arrives during a visibility change; its events
		/// are suspended while it becomes a child and gets a tab.
		/// </summary>
		private void m_toolWindows_ToolWindowAdded( object sender, ToolWindowEventArgs e )
		{
			m_mustSetFocus = !e.ToolWindow.SettingVisibility;
			e.ToolWindow.SuspendVisibleChangedRising();
			e.ToolWindow.SuspendSizeChanged();

			UpdateVisibility();

			this.Controls.Add( e.ToolWindow );

			DockedToolWindowTab tab = new DockedToolWindowTab( e.ToolWindow, m_tabStrip );
			m_tabStrip.Tabs.Add( tab );

			// The tab is selected only when focus is wanted; the sync then takes the selection
			// from whichever tab is selected.
			if( this.MustSetFocus )
				m_tabStrip.SelectedTab = tab;
			SyncSelectedWindowWithTab();
			m_tabStrip.Visible = ( m_toolWindows.Count > 1 );

			// Restored so that later selections focus again.
			m_mustSetFocus = true;
			e.ToolWindow.ResumeSizeChanged();
			e.ToolWindow.ResumeVisibleChangedRising();
		}

		private void m_toolWindows_ToolWindowRemoved( object sender, ToolWindowEventArgs e )
		{
			m_mustSetFocus = !e.ToolWindow.SettingVisibility;

			UpdateVisibility();

			this.Controls.Remove( e.ToolWindow );

			ToolWindowTab tab = e.ToolWindow.Tab;
			// A tool window without a tab leaves after removal from the controls; the selection
			// and strip visibility are then left as they were.
			if( tab == null )
				return;
			
			e.ToolWindow.Tab = null;

			m_tabStrip.Tabs.Remove( tab );

			SyncSelectedWindowWithTab();
			m_tabStrip.Visible = ( m_toolWindows.Count > 1 );

			m_mustSetFocus = true;
		}

		private void m_toolWindows_ToolWindowOrderChanged( object sender, ToolWindowEventArgs e )
		{
			// Keeps each tab's position equal to its tool window's index in the collection.
			m_tabStrip.Tabs.SetChildIndex( e.ToolWindow.Tab, m_toolWindows.IndexOf( e.ToolWindow ) );
		}

		private void m_tabStrip_SelectedTabChanged( object sender, EventArgs e )
		{
			SyncSelectedWindowWithTab();
		}

		private void m_dockManager_AllowAutoHideChanged( object sender, EventArgs e )
		{
			m_caption.PinButtonVisible = m_dockManager.AllowAutoHide;
		}

		private void m_dockManager_AllowHideChanged( object sender, EventArgs e )
		{
			m_caption.CloseButtonVisible = m_dockManager.AllowHide;
		}

		public ToolWindow SelectedToolWindow
		{
			get
			{
				// Removals can shrink the collection under a stored index; a stale index becomes
				// -1 and returns null.
				if( m_selectedToolWindowIndex >= m_toolWindows.Count )
					m_selectedToolWindowIndex = -1;

				if( m_selectedToolWindowIndex == -1 )
					return null;

				return m_toolWindows[ m_selectedToolWindowIndex ];
			}
			set
			{
				// After storing the index, the setter runs BringSelectedToolWindowToFront so
				// z-order, text and tab follow the new selection.
				m_selectedToolWindowIndex = m_toolWindows.IndexOf( value );
				BringSelectedToolWindowToFront();
			}
		}

		public ToolWindowCollection ToolWindows
		{
			get
			{
				return m_toolWindows;
			}
		}

		bool IDockTarget.IsDockingPoint( Point mousePosition, ref Control dockTarget, out DockPosition dockPosition )
		{
			// Outside the client area there is no docking point; Group is only a placeholder for
			// the out value, and dockTarget is left unchanged.
			if( !this.ClientRectangle.Contains( mousePosition ) )
			{
				dockPosition = DockPosition.Group;
				return false;
			}

			// Inside, the manager decides using the area between the caption and the tab strip.
			return m_dockManager.IsDockingPointHelper( this.CustomClientRectangle, mousePosition, out dockPosition );
		}

		public DockLayoutManager DockLayoutManager
		{
			get
			{
				return m_dockManager;
			}
		}

		private DockLayoutManager m_dockManager;
		private bool m_mustRemoveFromDockManager;

		/// <summary>
		/// Size held while the window is collapsed to 0x0, or Size.Empty otherwise; see
		/// SetBoundsCore.
		/// </summary>
		private Size m_lastKnownGoodSize = Size.Empty;

        /// <summary>
        /// False only while a selection must not take focus; the handlers and
        /// SetSelectedToolWindowNoFocus set it to true again afterwards.
        /// </summary>
        private bool m_mustSetFocus = true;
		private Xceed.DockingWindows.TabStrip.TabStrip m_tabStrip;
        /// <summary>
        /// Changed only by AddRef and Release; the window disposes itself when Release brings it to
        /// zero or below.
        /// </summary>
        private int m_refCount;
	}
}
