/*
 * Shows auto-hidden tool windows as a sliding panel along one edge of the dock host. Each tool
 * window added to the collection becomes a child control of the panel and gets a tab in a tab
 * strip on the anchor for the same edge. Hovering over a tab, clicking it or setting the selection
 * in code brings that window to the front and retitles the caption. Collapsing hides the panel,
 * with an optional slide animation, and then parks it, still Visible, inside a zero-size parent
 * control. A reference count keeps the panel alive while docking or floating moves its windows out
 * one at a time, and disposes it once the count reaches zero.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Xceed.DockingWindows;
using Xceed.DockingWindows.TabStrip;
using Xceed.Utils.Win32;

namespace Xceed.DockingWindows
{
	/// <summary>
	/// Acts both as a host for tool windows and as a dockable unit, so the whole set of windows can
	/// be docked, floated or grouped in one operation.
	/// </summary>
	internal class AutoHideWindow : ContainerControl, IToolWindowHost, IDockable
	{
		#region Private Fields

		/// <summary>
		/// Holds the selected window if it had focus when UpdateFocusVisuals ran, so
		/// SyncSelectedWindowWithTab can give focus back to it. It is cleared on every Collapsed
		/// change and when that window is removed.
		/// </summary>
		private ToolWindow m_focusedToolWindow;

		private AutoHideWindowCaption m_caption = new AutoHideWindowCaption();
		private bool m_collapsed = false;
		/// <summary>
		/// A value of -1 means nothing is selected. The SelectedToolWindow getter resets an index
		/// that has run past the end of the collection back to -1.
		/// </summary>
		private int m_selectedToolWindowIndex = -1;
		private ToolWindowCollection m_toolWindows = new ToolWindowCollection();

		private DockLayoutManager m_dockManager;
		private AutoHidePosition m_position;
		private AutoHideTabStrip m_tabStrip;
		private Splitter m_splitter = new Splitter();

		/// <summary>
		/// This flag and m_redrawBounds are set only around the AnimateWindow call when IsVista is
		/// true. While they are set and the panel is collapsed, WM_NCPAINT makes the main form
		/// redraw those screen bounds.
		/// </summary>
		private bool m_bShouldRedrawWhileCollapsed;
		private Rectangle m_redrawBounds = Rectangle.Empty;
		/// <summary>
		/// Set on each Collapsed change and used up by the next SetVisibleCore call, so only one
		/// show or hide is animated per change.
		/// </summary>
		private bool m_useAnimation;
		/// <summary>
		/// Starts at zero. Release disposes the panel as soon as the count drops to zero or below,
		/// so a Release without a matching AddRef disposes it.
		/// </summary>
		private int m_refCount;

		/// <summary>
		/// The tab under the mouse, if any. SetVisibleCore selects it before showing or hiding the
		/// panel.
		/// </summary>
		private ToolWindowTab m_hoverTab;

		/// <summary>
		/// True while SetPseudoVisible changes Visible, so the nested SetVisibleCore call goes
		/// straight to the base and skips the tab, animation and parking logic.
		/// </summary>
		private bool m_settingPseudoVisible;
		/// <summary>
		/// A zero-size child of the dock host that parents the panel while it is pseudo-visible. It
		/// is created lazily and disposed when the panel moves back to the dock host.
		/// </summary>
		private Control m_parkingControl;

		#endregion

		/// <summary>
		/// Wires the collection and manager events and builds the caption. It places the tab strip
		/// on the anchor for this position, throwing if there is none, and docks the splitter on
		/// the inner edge. Finally it adds the panel to the dock host and registers it with the
		/// manager.
		/// </summary>
		public AutoHideWindow(DockLayoutManager dockManager, AutoHidePosition position)
		{
			if (dockManager == null)
				throw new ArgumentNullException("dockManager");

			m_dockManager = dockManager;
			m_position = position;

			m_toolWindows.ToolWindowAdded += new ToolWindowEventHandler(m_toolWindows_ToolWindowAdded);
			m_toolWindows.ToolWindowRemoved += new ToolWindowEventHandler(m_toolWindows_ToolWindowRemoved);
			m_toolWindows.ToolWindowOrderChanged += new ToolWindowEventHandler(m_toolWindows_ToolWindowOrderChanged);

			m_dockManager.AllowHideChanged += new EventHandler(m_dockManager_AllowHideChanged);
			m_dockManager.AllowAutoHideChanged += new EventHandler(m_dockManager_AllowAutoHideChanged);

			//caption
			this.ApplyCaptionAppearance();
			m_caption.CloseButtonVisible = m_dockManager.AllowHide;
			m_caption.PinButtonVisible = m_dockManager.AllowAutoHide;
			this.Controls.Add(m_caption);

			//tabstrip
			m_tabStrip = new AutoHideTabStrip(m_position);

			m_tabStrip.Style = dockManager.Style;
			m_tabStrip.TabBackColor = dockManager.AutoHideFrameAppearance.TabBackColor;
			m_tabStrip.TabForeColor = dockManager.AutoHideFrameAppearance.TabForeColor;
			m_tabStrip.TabBorderColor = dockManager.AutoHideFrameAppearance.TabBorderColor;
			m_tabStrip.Font = dockManager.AutoHideFrameAppearance.TabFont;

			m_tabStrip.SelectedTabBackColor = dockManager.AutoHideFrameAppearance.SelectedTabBackColor;
			m_tabStrip.SelectedTabForeColor = dockManager.AutoHideFrameAppearance.SelectedTabForeColor;
			m_tabStrip.SelectedTabFont = dockManager.AutoHideFrameAppearance.SelectedTabFont;

			m_tabStrip.SelectedTabChanged += new EventHandler(m_tabStrip_SelectedTabChanged);

			AutoHideAnchor anchor = m_dockManager.GetAnchor(position);
			if (anchor == null)
				throw new DockingWindowsInternalException("An attempt was made to create an AutoHideWindow in a DockLayoutManager that doesn't have AutoHideAnchors.");
			anchor.Controls.Add(m_tabStrip);
			m_tabStrip.BringToFront();

			// This is only the starting size. After each splitter move the panel size is stored on
			// the selected window's AutoHideSize.
			this.Size = new Size(300, 300);

			// The splitter goes on the edge that faces the dock area, opposite the anchor. A Left
			// panel resizes from its right side, a Bottom panel from its top, and so on.
			switch (m_position)
			{
				case AutoHidePosition.Left:
					m_splitter.Orientation = System.Windows.Forms.Orientation.Vertical;
					m_splitter.Dock = System.Windows.Forms.DockStyle.Right;
					break;
				case AutoHidePosition.Top:
					m_splitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
					m_splitter.Dock = System.Windows.Forms.DockStyle.Bottom;
					break;
				case AutoHidePosition.Right:
					m_splitter.Orientation = System.Windows.Forms.Orientation.Vertical;
					m_splitter.Dock = System.Windows.Forms.DockStyle.Left;
					break;
				case AutoHidePosition.Bottom:
					m_splitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
					m_splitter.Dock = System.Windows.Forms.DockStyle.Top;
					break;
			}
			this.Controls.Add(m_splitter);
			m_splitter.SplitterMoving += new EventHandler(m_splitter_SplitterMoving);
			m_splitter.SplitterMoved += new SplitterMovedEventHandler(m_splitter_SplitterMoved);
			m_splitter.Paint += new PaintEventHandler(m_splitter_Paint);

			m_dockManager.DockHost.Controls.Add(this);
			this.BringToFront();

			m_dockManager.SetCurrentVisibleAutoHideWindow(this, false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The panel is moved back to the dock host before the parking control is disposed.
				// Disposing a control also disposes its children, so this keeps the panel out of
				// that disposal.
				if (m_parkingControl != null)
				{
					Control parkingControl = m_parkingControl;
					m_parkingControl = null;
					this.Parent = m_dockManager.DockHost;
					parkingControl.Dispose();
				}

				if (m_dockManager != null)
				{
					m_dockManager.AllowHideChanged -= new EventHandler(m_dockManager_AllowHideChanged);
					m_dockManager.AllowAutoHideChanged -= new EventHandler(m_dockManager_AllowAutoHideChanged);

					if (m_dockManager.DockHost != null)
						m_dockManager.DockHost.Controls.Remove(this);
					m_dockManager = null;
				}

				if (m_splitter != null)
				{
					m_splitter.SplitterMoving -= new EventHandler(m_splitter_SplitterMoving);
					m_splitter.SplitterMoved -= new SplitterMovedEventHandler(m_splitter_SplitterMoved);
					m_splitter.Paint += new PaintEventHandler(m_splitter_Paint);
					m_splitter.Dispose();
					m_splitter = null;
				}

				if (m_caption != null)
				{
					m_caption.Dispose();
					m_caption = null;
				}

				if (m_tabStrip != null)
				{
					m_tabStrip.SelectedTabChanged -= new EventHandler(m_tabStrip_SelectedTabChanged);
					m_tabStrip.Dispose();
					m_tabStrip = null;
				}

				if (m_toolWindows != null)
				{
					m_toolWindows.ToolWindowAdded -= new ToolWindowEventHandler(m_toolWindows_ToolWindowAdded);
					m_toolWindows.ToolWindowRemoved -= new ToolWindowEventHandler(m_toolWindows_ToolWindowRemoved);
					m_toolWindows.ToolWindowOrderChanged -= new ToolWindowEventHandler(m_toolWindows_ToolWindowOrderChanged);

					m_toolWindows.Clear();
				}
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Returns the count after the increment.
		/// </summary>
		public int AddRef()
		{
			return ++m_refCount;
		}

		/// <summary>
		/// Returns the count after the decrement. Callers must not use the panel after a call that
		/// returns zero or less, because it has been disposed.
		/// </summary>
		public int Release()
		{
			int remainingRefs = --m_refCount;
			if (remainingRefs <= 0)
				this.Dispose();
			return remainingRefs;
		}

		public AutoHidePosition AutoHidePosition
		{
			get { return m_position; }
		}

		public int CaptionHeight
		{
			get { return m_caption.Height; }
		}

		public void ApplyCaptionAppearance()
		{
			if ((m_dockManager == null) || (m_caption == null))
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

		#region Size Calculations

		/// <summary>
		/// For Left and Right only the width follows the tool window, and the caption height is
		/// added only for Top and Bottom. Example: with a 200x150 tool window, a Left panel becomes
		/// 204 wide at its current height, and a Top panel becomes 174 high with a 20-pixel
		/// caption.
		/// </summary>
		public Size GetSizeFromToolWindowSize(Size toolWindowSize)
		{

			switch (this.AutoHidePosition)
			{
				case AutoHidePosition.Left:
				case AutoHidePosition.Right:
					return new Size(toolWindowSize.Width + 4, this.Height);
				case AutoHidePosition.Top:
				case AutoHidePosition.Bottom:
					return new Size(this.Width, toolWindowSize.Height + 4 + CaptionHeight);
				default:
					throw new DockingWindowsInternalException("An unexpected AutoHidePosition enum value was encountered.");
			}
		}
		#endregion

		/// <summary>
		/// Docks every tool window out of the panel and does nothing when there are none. AddRef
		/// keeps the panel alive while its windows leave one by one, and the later Release may
		/// dispose it. Size and visible-changed notifications stay suspended until after that
		/// Release.
		/// </summary>
		public void MakeDocked()
		{
			if (this.ToolWindows.Count == 0)
				return;

			this.AddRef();
			ArrayList suspendedToolWindows = new ArrayList();
			if ((ToolWindows != null) && (ToolWindows.Count > 0))
			{
				foreach (ToolWindow candidate in ToolWindows)
				{
					candidate.SuspendSizeChanged();
					candidate.SuspendVisibleChangedRising();
					suspendedToolWindows.Add(candidate);
				}
			}
			m_dockManager.SuspendLayout();
			try
			{
				ToolWindow selectedToolWindow = this.SelectedToolWindow;
				// The first window is docked on its own before the others. The while loop depends
				// on each State change taking the window out of this collection.
				ToolWindow windowToDockTo = this.ToolWindows[0];
				windowToDockTo.State = ToolWindowState.Docked;
				while (ToolWindows.Count > 0)
					this.ToolWindows[0].State = ToolWindowState.Docked;
				// The window that was selected beforehand is selected again in whatever group it
				// ends up in.
				if (selectedToolWindow != null)
				{
					if (selectedToolWindow.ParentGroup != null)
						selectedToolWindow.ParentGroup.SelectedToolWindow = selectedToolWindow;
				}
			}
			finally
			{
				m_dockManager.ResumeLayout();
			}
			this.Release();
			if (suspendedToolWindows.Count > 0)
			{
				foreach (ToolWindow candidate in suspendedToolWindows)
				{
					candidate.ResumeVisibleChangedRising();
					candidate.ResumeSizeChanged();
				}
			}

		}


		/// <summary>
		/// Does nothing if the value is unchanged or the panel is disposed (manager null).
		/// Animation is used only when the configured duration is positive and no layout is
		/// loading. The Visible assignment then runs SetVisibleCore, which reads that choice.
		/// </summary>
		public bool Collapsed
		{
			get { return m_collapsed; }
			set
			{
				if (m_collapsed == value)
					return;
				if (m_dockManager == null)
					return;
				m_collapsed = value;

				m_useAnimation = ((m_dockManager.AutoHideFrameAppearance.AnimationDuration > 0) && (!m_dockManager.LoadingLayout));

				m_focusedToolWindow = null;
				this.Visible = !(m_collapsed);
			}
		}

		public void Expand()
		{
			this.Collapsed = false;
		}

		public void Collapse()
		{
			this.Collapsed = true;
		}

		/// <summary>
		/// Records the selected window if it currently has focus and refreshes the caption. When
		/// focus has left the panel and this panel is the manager's current visible one, it clears
		/// that registration.
		/// </summary>
		public void UpdateFocusVisuals()
		{
			if (this.SelectedToolWindow != null && this.SelectedToolWindow.Focused)
				m_focusedToolWindow = this.SelectedToolWindow;

			if (m_caption != null)
				m_caption.UpdateFocusVisuals();

			//If the mouse is in a floating window at the same location that the autohidewindow
			//overlaps, the CurrentVisibleAutoHideWindow needs to be updated (the mouse event is 
			//being sent directly to the floating window because of the drag operation).
			if (!this.ContainsFocus)
			{
				if (m_dockManager.CurrentVisibleAutoHideWindow == this)
					m_dockManager.SetCurrentVisibleAutoHideWindow(null, true);
			}
		}


		/// <summary>
		/// Keeps the caption text in step with the panel's Text.
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			if (m_caption != null)
				m_caption.Text = this.Text;

			base.OnTextChanged(e);
		}


		#region Private methods

		/// <summary>
		/// During an animated hide, non-client paints of the collapsed panel make the main form
		/// redraw the screen area the panel last covered. The flags passed to RedrawWindow are used
		/// as they stand.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (
				(m.Msg == Constants.WM_NCPAINT) &&
				(m_bShouldRedrawWhileCollapsed == true) &&
				(this.Collapsed == true) &&
				(m_dockManager != null) &&
				(m_redrawBounds != Rectangle.Empty)
				)
			{
				DockLayoutManager mainDockManager = m_dockManager.MainDockManager;
				if (mainDockManager != null)
				{
					if (mainDockManager.DockHost != null)
					{

						Form mainForm = mainDockManager.DockHost.FindForm();
						if (mainForm != null)
						{
							User32.RECT rc = User32.RECT.FromRectangle(m_redrawBounds);
							User32.RedrawWindow(mainForm.Handle, ref rc, IntPtr.Zero, 2116u);
						}
					}
				}
			}

			base.WndProc(ref m);
		}

		/// <summary>
		/// Size-changed notifications are suspended for the whole call. A show first brings the
		/// panel back from the parking control, and a hide ends by parking it. The selected window
		/// is brought to the front last.
		/// </summary>
		protected override void SetVisibleCore(bool value)
		{
			//Reentrant call
			if (m_settingPseudoVisible == true)
			{
				base.SetVisibleCore(value);
				return;
			}

			//If the mouse is on the tab, select the window
			if (m_hoverTab != null)
				m_hoverTab.Selected = true;

			ArrayList suspendedToolWindows = new ArrayList();
			if ((ToolWindows != null) && (ToolWindows.Count > 0))
			{
				foreach (ToolWindow candidate in ToolWindows)
				{
					candidate.SuspendSizeChanged();
					suspendedToolWindows.Add(candidate);
				}
			}

			ToolWindow windowToBring = this.SelectedToolWindow;
			
			if(value == true)
				SetPseudoVisible(false);

			if (m_useAnimation)
			{
				m_useAnimation = false;

				if (windowToBring != null)
				{
					// WM_SETREDRAW 0 and 1 bracket the z-order changes during a hide, so that
					// painting is suppressed while they happen.
					if (value == false)
					{
						// This will suppress the unwanted WM_NCPAINT sent during SendToBack()
						Messages.SendMessage(this.Handle, Constants.WM_SETREDRAW, 0, 0);
					}

					// Pushes the selected window to the back, then moves the caption and splitter
					// to that same back index before AnimateWindow runs.
					windowToBring.SendToBack();
					this.Controls.SetChildIndex(m_caption, this.Controls.IndexOf(windowToBring));
					this.Controls.SetChildIndex(m_splitter, this.Controls.IndexOf(m_caption));

					if (value == false)
						Messages.SendMessage(this.Handle, Constants.WM_SETREDRAW, 1, 0);
				}

				if (Utils.Environment.XceedSystemInformation.IsVista == true)
				{
					m_redrawBounds = this.RectangleToScreen(this.ClientRectangle);
					m_bShouldRedrawWhileCollapsed = true;
				}

				// AnimateWindow shows or hides the native window using the direction from
				// GetAnimationFlags. The base.SetVisibleCore call afterwards brings the control's
				// Visible state into line.
				User32.AnimateWindow(this.Handle, m_dockManager.AutoHideFrameAppearance.AnimationDuration, this.GetAnimationFlags(value));

				m_bShouldRedrawWhileCollapsed = false;
				m_redrawBounds = Rectangle.Empty;
				// Resumes the notifications here and clears the list, so the second resume loop
				// below has nothing left to do.
				if (suspendedToolWindows.Count > 0)
				{
					foreach (ToolWindow candidate in suspendedToolWindows)
						candidate.ResumeSizeChanged();
					suspendedToolWindows.Clear();
				}

				// After an animated show, Invalidate(true) repaints the panel and all its
				// children.
				if (value == true)
					this.Invalidate(true);
			}

			base.SetVisibleCore(value);

			foreach (ToolWindow candidate in suspendedToolWindows)
				candidate.ResumeSizeChanged();
			suspendedToolWindows.Clear();

			// After a hide the panel is re-parented under the zero-size parking control and made
			// visible there.
			if (value == false)
				SetPseudoVisible(true);


			if (windowToBring != null)
				windowToBring.BringToFront();
		}

		/// <summary>
		/// Does nothing when Visible already has the requested value. With true it moves the panel
		/// into the parking control and shows it. With false it hides the panel, moves it back to
		/// the dock host, reapplies the caption appearance, disposes the parking control and brings
		/// the panel to the front.
		/// </summary>
		void SetPseudoVisible( bool value )
		{
			if (value == this.Visible)
				return;

			m_settingPseudoVisible = true;

			if (value == true)
			{
				if (m_parkingControl == null)
				{
					// The Control constructor takes parent, text, left, top, width and height, so
					// this creates an empty 0x0 control at the dock host's origin.
					m_parkingControl = new Control(m_dockManager.DockHost, string.Empty, 0, 0, 0, 0);
				}

				this.Parent = m_parkingControl;
				this.Visible = true;
			}
			else
			{
				this.Visible = false;
				this.Parent = m_dockManager.DockHost;
				this.ApplyCaptionAppearance();

				if (m_parkingControl != null)
				{
					m_parkingControl.Dispose();
					m_parkingControl = null;
				}

				this.BringToFront();
			}

			m_settingPseudoVisible = false;
		}


		/// <summary>
		/// Showing slides toward the dock area and hiding slides back toward the anchor. Example: a
		/// Bottom panel shows with AW_SLIDE | AW_VER_NEGATIVE and hides with AW_SLIDE | AW_HIDE |
		/// AW_VER_POSITIVE.
		/// </summary>
		private int GetAnimationFlags(bool showing)
		{
			int returnValue = Constants.AW_SLIDE;
			if (showing)
			{
				switch (m_position)
				{
					case AutoHidePosition.Left:
						returnValue |= Constants.AW_HOR_POSITIVE;
						break;
					case AutoHidePosition.Top:
						returnValue |= Constants.AW_VER_POSITIVE;
						break;
					case AutoHidePosition.Right:
						returnValue |= Constants.AW_HOR_NEGATIVE;
						break;
					case AutoHidePosition.Bottom:
						returnValue |= Constants.AW_VER_NEGATIVE;
						break;
				}
			}
			else
			{
				returnValue |= Constants.AW_HIDE;
				switch (m_position)
				{
					case AutoHidePosition.Left:
						returnValue |= Constants.AW_HOR_NEGATIVE;
						break;
					case AutoHidePosition.Top:
						returnValue |= Constants.AW_VER_NEGATIVE;
						break;
					case AutoHidePosition.Right:
						returnValue |= Constants.AW_HOR_POSITIVE;
						break;
					case AutoHidePosition.Bottom:
						returnValue |= Constants.AW_VER_POSITIVE;
						break;
				}
			}
			return returnValue;
		}
		#endregion

		/// <summary>
		/// Tab moves through tab-stop controls, including nested ones, and wraps around, so focus
		/// cycles inside the panel.
		/// </summary>
		protected override bool ProcessTabKey(bool forward)
		{
			return SelectNextControl(this.ActiveControl, forward, true, true, true);
		}

		#region private methods

		/// <summary>
		/// Brings the selected window to the front, copies its text to the caption and selects its
		/// tab. It does nothing when there is no selection.
		/// </summary>
		private void BringSelectedToolWindowToFront()
		{
			ToolWindow selected = this.SelectedToolWindow;
			if (selected != null)
			{
				selected.BringToFront();
				m_caption.Text = selected.Text;
				m_tabStrip.SelectedTab = selected.Tab;
			}
		}

		/// <summary>
		/// Sets the selected window from the tab strip's selected tab, or to null when no tab is
		/// selected, and then runs a layout pass. Focus goes back to the selected window only if it
		/// is the one remembered as focused; otherwise it goes to the current parent.
		/// </summary>
		private void SyncSelectedWindowWithTab()
		{
			AutoHideToolWindowTab selectedTab = m_tabStrip.SelectedTab as AutoHideToolWindowTab;
			this.SelectedToolWindow = selectedTab != null ? selectedTab.ToolWindow : null;

			// After that changes the SelectedWindow, the layout has to be refresh explicitely.
			m_dockManager.UpdateLayout();

			if ((SelectedToolWindow != null) && (m_focusedToolWindow == SelectedToolWindow))
				this.SelectedToolWindow.Focus();
			else
				this.Parent.Focus();
		}

		#endregion

		#region ToolWindows events handling

		/// <summary>
		/// Each added window becomes a child control, gets a tab with hover and click handlers, and
		/// becomes the selected tab. A layout pass then gives it a size before the selection is
		/// synced.
		/// </summary>
		private void m_toolWindows_ToolWindowAdded(object sender, ToolWindowEventArgs e)
		{
			this.Controls.Add(e.ToolWindow);

			AutoHideToolWindowTab toolWindowTab = new AutoHideToolWindowTab(e.ToolWindow, m_tabStrip);
			toolWindowTab.MouseEnter += new EventHandler(Tab_MouseEnter);
			toolWindowTab.MouseLeave += new EventHandler(Tab_MouseLeave);
			toolWindowTab.Click += new EventHandler(Tab_Click);
			m_tabStrip.Tabs.Add(toolWindowTab);
			m_tabStrip.SelectedTab = toolWindowTab;

			// Recalculate the layout so the ToolWindow has a size
			m_dockManager.UpdateLayout();

			SyncSelectedWindowWithTab();
		}

		/// <summary>
		/// If the window has no tab, the method returns after removing the control, leaving the tab
		/// strip and selection as they are. Otherwise its handlers are detached, the back-reference
		/// is cleared and the selection is resynced.
		/// </summary>
		private void m_toolWindows_ToolWindowRemoved(object sender, ToolWindowEventArgs e)
		{
			this.Controls.Remove(e.ToolWindow);

			if (m_focusedToolWindow == e.ToolWindow)
				m_focusedToolWindow = null;

			ToolWindowTab tab = e.ToolWindow.Tab;
			if (tab == null)
				return;
			tab.MouseEnter -= new EventHandler(Tab_MouseEnter);
			tab.MouseLeave -= new EventHandler(Tab_MouseLeave);
			tab.Click -= new EventHandler(Tab_Click);
			e.ToolWindow.Tab = null;
			m_tabStrip.Tabs.Remove(tab);

			this.SyncSelectedWindowWithTab();
		}

		private void m_toolWindows_ToolWindowOrderChanged(object sender, ToolWindowEventArgs e)
		{
			// Moves the window's tab to the window's new index in the collection, so tab order
			// matches collection order.
			this.m_tabStrip.Tabs.SetChildIndex(e.ToolWindow.Tab, this.m_toolWindows.IndexOf(e.ToolWindow));
		}

		#endregion
		#region Tabstrip Events

		private void m_tabStrip_SelectedTabChanged(object sender, EventArgs e)
		{
			SyncSelectedWindowWithTab();
		}

		#endregion
		#region Public properties
		/// <summary>
		/// Example: with index 2 and only two windows left, the getter resets the index to -1 and
		/// returns null. The setter stores the IndexOf result and brings that window to the front.
		/// </summary>
		public ToolWindow SelectedToolWindow
		{
			get
			{
				if (m_selectedToolWindowIndex >= m_toolWindows.Count)
					m_selectedToolWindowIndex = -1;

				return (m_selectedToolWindowIndex == -1) ? null : m_toolWindows[m_selectedToolWindowIndex];
			}
			set
			{
				m_selectedToolWindowIndex = m_toolWindows.IndexOf(value);
				this.BringSelectedToolWindowToFront();
			}
		}

		public ToolWindowCollection ToolWindows
		{
			get { return m_toolWindows; }
		}

		#endregion
		#region IDockable Implementation
		/// <summary>
		/// Docks the first window next to the target, then groups each remaining one with it, so
		/// all the windows arrive as one tab group. The previous selection is restored, and the
		/// Release in finally may dispose the now empty panel.
		/// </summary>
		void IDockable.DockTo(ToolWindow targetWindow, DockPosition position)
		{
			if (targetWindow == null)
				throw new ArgumentNullException("targetWindow");

			if (this.ToolWindows.Count == 0)
				return;

			this.AddRef();
			m_dockManager.SuspendLayout();
			try
			{
				ToolWindow selectedToolWindow = this.SelectedToolWindow;

				ToolWindow windowToUseForGroup = this.ToolWindows[0];

				windowToUseForGroup.DockTo(targetWindow, position);
				
				while (ToolWindows.Count > 0)
				{
					ToolWindows[0].DockTo(windowToUseForGroup , DockPosition.Group);
				}

				if (selectedToolWindow != null)
				{
					if (selectedToolWindow.ParentGroup != null)
						selectedToolWindow.ParentGroup.SelectedToolWindow = selectedToolWindow;
				}
			}
			finally
			{
				m_dockManager.ResumeLayout();
				this.Release();
			}

		}

		/// <summary>
		/// Rejects Group before anything moves. Otherwise it follows the same steps as the window
		/// overload, except that the first window is docked to the host.
		/// </summary>
		void IDockable.DockTo(DockTargetHost targetHost, DockPosition position)
		{
			if (position == DockPosition.Group)
				throw new System.InvalidOperationException("DockPosition.Group is not allowed by DockToClientHost.");

			if (this.ToolWindows.Count == 0)
				return;

			this.AddRef();
			m_dockManager.SuspendLayout();
			try
			{
				ToolWindow selectedToolWindow = this.SelectedToolWindow;

				// Dock one window to the target
				ToolWindow windowToUseForGroup = this.ToolWindows[0];

				windowToUseForGroup.DockTo(targetHost, position);

				while (ToolWindows.Count > 0)
				{
					ToolWindows[0].DockTo(windowToUseForGroup, DockPosition.Group);
				}
				if (selectedToolWindow != null)
				{
					if (selectedToolWindow.ParentGroup != null)
						selectedToolWindow.ParentGroup.SelectedToolWindow = selectedToolWindow;
				}
			}
			finally
			{
				m_dockManager.ResumeLayout();
				this.Release();
			}

		}

		/// <summary>
		/// No window can ever be dropped onto an auto-hide panel.
		/// </summary>
		public bool CanDockTo(Control target)
		{
			return false;
		}

		public void DockDefault()
		{
			this.MakeDocked();
		}

		/// <summary>
		/// Floats the first window at screenBounds and groups the rest with it. The exception is
		/// when screenBounds is empty and a window has floated before; that window is floated on
		/// its own with the empty bounds.
		/// </summary>
		public void Float(Rectangle screenBounds)
		{
			if (this.ToolWindows.Count == 0)
				return;
			this.AddRef();
			m_dockManager.SuspendLayout();
			try
			{
				ToolWindow selectedToolWindow = this.SelectedToolWindow;

				ToolWindow windowToUseForGroup = this.ToolWindows[0];

				(windowToUseForGroup as IDockable).Float(screenBounds);

				while (ToolWindows.Count > 0)
				{
					if (screenBounds.IsEmpty && ToolWindows[0].HasBeenFloating)
						(ToolWindows[0] as IDockable).Float(screenBounds);
					else
						ToolWindows[0].DockTo(windowToUseForGroup, DockPosition.Group);
				}

				if (selectedToolWindow != null)
				{
					if (selectedToolWindow.ParentGroup != null)
						selectedToolWindow.ParentGroup.SelectedToolWindow = selectedToolWindow;
				}
			}
			finally
			{
				m_dockManager.ResumeLayout();
				this.Release();
			}
		}

		/// <summary>
		/// Drag operations never dock or float the panel itself.
		/// </summary>
		bool IDockable.DragCanDock
		{
			get { return false; }
		}

		bool IDockable.DragCanFloat
		{
			get { return false; }
		}

		/// <summary>
		/// Returns the first window's floating bounds, or Empty when the panel has no windows.
		/// </summary>
		public Rectangle FloatingWindowBounds
		{
			get
			{
				if (this.ToolWindows.Count == 0)
					return Rectangle.Empty;
				
				return this.ToolWindows[0].FloatingWindowBounds;
			}
		}
		#endregion
		#region IDockable events

		public void DragBegan()
		{
		}

		public void DragEnded()
		{
		}
		#endregion
		#region DockingManager events

		/// <summary>
		/// Keeps the caption's close and pin buttons in step with the manager's settings.
		/// </summary>
		private void m_dockManager_AllowHideChanged(object sender, EventArgs e)
		{
			m_caption.CloseButtonVisible = m_dockManager.AllowHide;
		}

		private void m_dockManager_AllowAutoHideChanged(object sender, EventArgs e)
		{
			m_caption.PinButtonVisible = m_dockManager.AllowAutoHide;
		}

		#endregion
		#region Tab event handling
		//Mouseover event handling
		private void Tab_MouseEnter(object sender, EventArgs e)
		{
			// If this panel is already the current visible one, hovering selects the tab at once
			// and re-registers the panel with false. Otherwise the panel is registered with true.
			m_hoverTab = (ToolWindowTab)sender;

			if (m_dockManager.CurrentVisibleAutoHideWindow == this)
			{
				m_hoverTab.Selected = true;

				m_dockManager.SetCurrentVisibleAutoHideWindow(this, false);
				return;
			}
			m_dockManager.SetCurrentVisibleAutoHideWindow(this, true);
		}

		private void Tab_MouseLeave(object sender, EventArgs e)
		{
			// Leaving a tab closes the current visible panel only when focus is outside this
			// panel, so a focused panel stays open.
			m_hoverTab = null;

			if (!this.ContainsFocus)
				m_dockManager.SetCurrentVisibleAutoHideWindow(null, true);
		}


		//click on the tab event handling
		private void Tab_Click(object sender, EventArgs e)
		{
			// A click registers the panel as visible and focuses the selected window.
			m_dockManager.SetCurrentVisibleAutoHideWindow(this, false);

			this.SelectedToolWindow.Focus();
		}

		#endregion
		#region splitter event handling

		/// <summary>
		/// Limits the drag so the panel keeps at least 30 pixels and never grows beyond the dock
		/// rectangle; it needs a selected window. Example: a Left panel 200 wide in an 800-wide
		/// rectangle gets MinOffset -170 and MaxOffset 600, so the width stays between 30 and 800.
		/// </summary>
		private void m_splitter_SplitterMoving(object sender, EventArgs e)
		{
			switch (m_position)
			{
				case AutoHidePosition.Left:
					m_splitter.MinOffset = -(this.Width - 30);
					m_splitter.MaxOffset = this.SelectedToolWindow.DockLayoutManager.DockRectangle.Width - this.Width;
					break;
				case AutoHidePosition.Top:
					m_splitter.MinOffset = -(this.Height - 30);
					m_splitter.MaxOffset = this.SelectedToolWindow.DockLayoutManager.DockRectangle.Height - this.Height;
					break;
				case AutoHidePosition.Right:
					m_splitter.MinOffset = -(this.SelectedToolWindow.DockLayoutManager.DockRectangle.Width - this.Width);
					m_splitter.MaxOffset = this.Width - 30;
					break;
				case AutoHidePosition.Bottom:
					m_splitter.MinOffset = -(this.SelectedToolWindow.DockLayoutManager.DockRectangle.Height - this.Height);
					m_splitter.MaxOffset = this.Height - 30;
					break;
			}
		}

		/// <summary>
		/// Right and Bottom panels move their inner edge, so the position shifts by the offset and
		/// the size changes by the opposite amount, keeping the outer edge fixed. Example: a Right
		/// panel at Left 600 with width 200 and offset -50 ends at Left 550 with width 250.
		/// </summary>
		private void m_splitter_SplitterMoved(object sender, SplitterMovedEventArgs e)
		{
			switch (m_position)
			{
				case AutoHidePosition.Left:
					this.Width += e.Offset;
					break;
				case AutoHidePosition.Top:
					this.Height += e.Offset;
					break;
				case AutoHidePosition.Right:
					this.Left += e.Offset;
					this.Width -= e.Offset;
					break;
				case AutoHidePosition.Bottom:
					this.Top += e.Offset;
					this.Height -= e.Offset;
					break;
			}

			this.SelectedToolWindow.AutoHideSize = this.Size;
		}

		/// <summary>
		/// Left and Top panels draw a dark line and a black line on the inner edge. Right and
		/// Bottom panels draw one white line one pixel inside the edge.
		/// </summary>
		private void m_splitter_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle rect = m_splitter.ClientRectangle;
			g.FillRectangle(SystemBrushes.Control, rect);
			switch (m_position)
			{
				case AutoHidePosition.Left:
					g.DrawLine(SystemPens.ControlDark, rect.Right - 2, rect.Top, rect.Right - 2, rect.Bottom - 1);
					g.DrawLine(Pens.Black, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
					break;
				case AutoHidePosition.Top:
					g.DrawLine(SystemPens.ControlDark, rect.Left, rect.Bottom - 2, rect.Right - 1, rect.Bottom - 2);
					g.DrawLine(Pens.Black, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
					break;
				case AutoHidePosition.Right:
					g.DrawLine(Pens.White, rect.Left + 1, rect.Top, rect.Left + 1, rect.Bottom - 1);
					break;
				case AutoHidePosition.Bottom:
					g.DrawLine(Pens.White, rect.Left, rect.Top + 1, rect.Right - 1, rect.Top + 1);
					break;
			}
		}

		#endregion
	}

}
