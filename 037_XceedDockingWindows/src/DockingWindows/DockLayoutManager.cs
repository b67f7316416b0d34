/*
 * Coordinates a WinForms docking layout. A DockLayoutManager binds to a dock host control and a
 * client host, keeps a tree of DockLayoutable nodes rooted at m_rootLayout (groups, docked
 * windows, splitters and the client host), and recomputes bounds through Layouter.AutoLayout
 * whenever the host resizes or layout resumes. Docking and undocking go through AddDockedWindow
 * and RemoveDockedWindow, which restructure the tree, strip and re-add splitters, and reassign
 * auto-hide sides; the static drag helpers hit-test screen points to find a target manager and a
 * preview rectangle. Layouts save to XML and load from it, and a failed load is rolled back by
 * replaying an in-memory snapshot. A static table maps each host control to its manager, and
 * managers built with a main manager defer ToolWindow ownership and the Ctrl+Tab menu to it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using Xceed.DockingWindows.DragHelper;
using Xceed.DockingWindows.Layout;
using Xceed.Utils.Collections;
using Xceed.Utils.Win32;

namespace Xceed.DockingWindows
{
	[DesignerSerializer("Xceed.DockingWindows.Design.DockLayoutManagerSerializer,Xceed.DockingWindows.v2.3.Design,Version=2.3.19072.22130,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", "System.ComponentModel.Design.Serialization.CodeDomSerializer, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	[Designer("Xceed.DockingWindows.Design.DockLayoutManagerDesigner,Xceed.DockingWindows.v2.3.Design,Version=2.3.19072.22130,Culture=neutral,PublicKeyToken=ba83ff368b7563c6")]
	[ToolboxBitmap(typeof(DockLayoutManager))]
	public sealed class DockLayoutManager : Component, ISupportInitialize, IMessageFilter
	{
		/// <summary>
		/// Creates the appearance objects and the horizontal virtual layoutable that UpdateLayout
		/// uses as a temporary filler. It takes the CtrlTabForm from CtrlTabForm.Instanse and
		/// registers this manager as an application message filter, which Dispose removes. Hosts
		/// are bound later by Initialize or EndInit.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public DockLayoutManager()
		{
			this.m_autoHideFrame = new AutoHideFrameAppearance(this);
			this.m_tabStripAppearance = new TabStripAppearance(this);
			this.m_captionAppearance = new CaptionAppearance(this);
			this.m_virtualLayoutable = new VirtualDockLayoutable(this, Orientation.Horizontal);
			this.m_clrlTabMenu = CtrlTabForm.Instanse;
			Application.AddMessageFilter(this);
		}

		/// <summary>
		/// Keeps no local state: reads and writes ShowDockingList on the CtrlTabForm obtained in
		/// the constructor.
		/// </summary>
		[Category("Behavior")]
		[Description("Indicates if the tool window/Mdi child-selection menu is displayed when the CTRL and TAB buttons are pressed.")]
		[DefaultValue(true)]
		public bool ShowMenuOnCtrlTab
		{
			get
			{
				return this.m_clrlTabMenu.ShowDockingList;
			}
			set
			{
				this.m_clrlTabMenu.ShowDockingList = value;
			}
		}

		/// <summary>
		/// Centers the Ctrl+Tab menu over the main manager's dock host. Example: a host at X=100
		/// that is 800 wide, with a menu 200 wide, gives X = 100 + (800 - 200) / 2 = 400; Y is
		/// derived the same way. Nothing moves when the host is null.
		/// </summary>
		private void OnInstanseNeedLocation(object sender, EventArgs e)
		{
			Control dockHost = this.MainDockManager.DockHost;
			if (dockHost != null)
			{
				this.m_clrlTabMenu.Location = new Point(dockHost.Bounds.X + (dockHost.Width - this.m_clrlTabMenu.Bounds.Width) / 2, dockHost.Bounds.Y + (dockHost.Height - this.m_clrlTabMenu.Bounds.Height) / 2);
			}
		}

		/// <summary>
		/// Handles DockingSelect and routes it through the main manager, which activates the
		/// ToolWindow tagged on the selected list item.
		/// </summary>
		private void OnToolWindowSelected(object sender, EventArgs e)
		{
			this.MainDockManager.ActivateToolWindow();
		}

		/// <summary>
		/// Expects a selected item whose Tag is a ToolWindow, as PopulateToolWindowsList sets it;
		/// with no selection, dereferencing SelectedItem throws.
		/// </summary>
		internal void ActivateToolWindow()
		{
			((ToolWindow)this.m_clrlTabMenu.DockingList.SelectedItem.Tag).Activate();
		}

		/// <summary>
		/// Rebuilds the Ctrl+Tab list from scratch in ToolWindows collection order. Each item shows
		/// the window's Text and carries the ToolWindow in its Tag, which is what
		/// ActivateToolWindow reads back.
		/// </summary>
		internal void PopulateToolWindowsList()
		{
			CtrlTabItemCollection items = this.m_clrlTabMenu.DockingList.Items;
			items.Clear();
			int i = 0;
			int count = this.ToolWindows.Count;
			while (i < count)
			{
				CtrlTabListItem listItem = new CtrlTabListItem(this.ToolWindows[i].Text)
				{
					Tag = this.ToolWindows[i]
				};
				items.Add(listItem);
				i++;
			}
		}

		/// <summary>
		/// Handles NeedFillDockingList, so the list is rebuilt from the main manager's current
		/// ToolWindows each time it is requested.
		/// </summary>
		private void OnBeforeCtrlTabShown(object sender, EventArgs e)
		{
			this.MainDockManager.PopulateToolWindowsList();
		}

		/// <summary>
		/// Public constructor for a main manager; the hosts are validated and bound immediately.
		/// </summary>
		public DockLayoutManager(Control dockHost, Control clientHost) : this(dockHost, clientHost, null)
		{
		}

		/// <summary>
		/// A non-null mainDockManager makes this a secondary manager: IsMainManager is false, so it
		/// skips the Ctrl+Tab wiring and does not adopt added ToolWindows. The chained default
		/// constructor runs first, so the appearance objects exist before Initialize binds the
		/// hosts.
		/// </summary>
		internal DockLayoutManager(Control dockHost, Control clientHost, DockLayoutManager mainDockManager) : this()
		{
			this.m_mainDockLayoutManager = mainDockManager;
			this.Initialize(dockHost, clientHost);
		}

		/// <summary>
		/// Stores both hosts, then validates and binds them only at run time and outside a
		/// BeginInit/EndInit block; inside such a block EndInit does the same checks later. A null
		/// clientHost passes validation and is later replaced by the form's MdiClient or a hidden
		/// Panel. Calling it again after initialization throws InvalidOperationException.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void Initialize(Control dockHost, Control clientHost)
		{
			if (this.m_initialized)
			{
				throw new InvalidOperationException("An attempt was made to call Initialize on a DockLayoutManager that has already been initialized.");
			}
			this.m_dockHost = dockHost;
			this.m_clientHost = clientHost;
			if (!base.DesignMode && this.m_initCount == 0)
			{
				if (dockHost == null)
				{
					throw new ArgumentNullException("dockHost");
				}
				if (clientHost != null && !dockHost.Contains(clientHost))
				{
					throw new ArgumentException("The client host control must be a child of the dock host control.", "clientHost");
				}
				this.RuntimeInitialize();
			}
		}

		/// <summary>
		/// Nestable: each call increments the count, and runtime initialization waits until the
		/// matching EndInit brings the count back to zero.
		/// </summary>
		void ISupportInitialize.BeginInit()
		{
			this.m_initCount++;
		}

		/// <summary>
		/// Decrements without going below zero, and once the count is zero outside design mode,
		/// validates the hosts and runs RuntimeInitialize. Unlike Initialize it throws
		/// DockingWindowsException, and it clears m_clientHost before throwing when the client host
		/// is not inside the dock host.
		/// </summary>
		void ISupportInitialize.EndInit()
		{
			if (this.m_initCount > 0)
			{
				this.m_initCount--;
			}
			if (!base.DesignMode && this.m_initCount == 0)
			{
				if (this.m_dockHost == null)
				{
					throw new DockingWindowsException("The DockLayoutManager.DockHost property cannot be null.");
				}
				if (this.m_clientHost != null && !this.m_dockHost.Contains(this.m_clientHost))
				{
					this.m_clientHost = null;
					throw new DockingWindowsException("The DockLayoutManager.ClientHost property must be a child control of the DockLayoutManager.DockHost control.");
				}
				this.RuntimeInitialize();
			}
		}

		/// <summary>
		/// Performs the one-time binding. It rejects a dock host already owned by another manager,
		/// hooks the ToolWindow collection, picks the client host (the form's MdiClient for an MDI
		/// container, else the given control, else a new hidden Panel), builds the root layout
		/// around it, hooks the host events, and finally registers both hosts in the static table.
		/// </summary>
		private void RuntimeInitialize()
		{
			if (this.m_initialized)
			{
				throw new InvalidOperationException("An attempt was made to initialize a DockLayoutManager that has already been initialized.");
			}
			// _activeManagers is static and shared by every manager, so each read and write of it
			// is done under this lock.
			lock (DockLayoutManager._activeManagers)
			{
				if (DockLayoutManager._activeManagers.Contains(this.m_dockHost))
				{
					throw new InvalidOperationException("An attempt was made to use a control as a DockHost for more than one instance of DockLayoutManager.");
				}
			}
			// Only the main manager listens to the Ctrl+Tab menu, so a secondary manager never
			// positions, fills or acts on it.
			if (this.IsMainManager)
			{
				this.m_clrlTabMenu.NeedLocation += this.OnInstanseNeedLocation;
				this.m_clrlTabMenu.NeedFillDockingList += this.OnBeforeCtrlTabShown;
				this.m_clrlTabMenu.DockingSelect += this.OnToolWindowSelected;
			}
			this.m_toolWindows.ToolWindowAdded += this.m_toolWindows_ToolWindowAdded;
			this.m_toolWindows.ToolWindowRemoved += this.m_toolWindows_ToolWindowRemoved;
			// For an MDI container the MdiClient overrides any client host passed in, and
			// m_clientHostIsMdiClient then makes GetDockHostRectangleMinusDockedControls subtract
			// the host's other docked controls.
			Form form = this.m_dockHost as Form;
			if (form != null && form.IsMdiContainer)
			{
				foreach (Control control in form.Controls)
				{
					if (control is MdiClient)
					{
						this.m_clientHost = control;
						this.m_clientHostIsMdiClient = true;
						break;
					}
				}
			}
			// With no client host, an invisible Panel is added to the dock host so the layout tree
			// still has a client host node to dock around.
			if (this.m_clientHost == null)
			{
				this.m_clientHost = new Panel();
				this.m_clientHost.Visible = false;
				this.m_dockHost.Controls.Add(this.m_clientHost);
			}
			// Layout is suspended while the tree is built and the host events are hooked; any
			// UpdateLayout triggered meanwhile returns early, and ResumeLayout(true) in the
			// finally block runs the first full layout.
			this.SuspendLayout();
			try
			{
				if (this.m_clientHost != null)
				{
					// The layout engine positions the client host itself, so WinForms docking is
					// turned off here; Dispose restores DockStyle.Fill.
					this.m_clientHost.Dock = DockStyle.None;
					this.m_clientHost.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
					// The client host node is registered and becomes the initial root, and the
					// auto-hide frame layout is built to wrap that root.
					DockLayoutClientHost dockLayoutClientHost = new DockLayoutClientHost(this, this.m_clientHost);
					this.RegisterDockLayoutControl(dockLayoutClientHost);
					this.m_rootLayout = dockLayoutClientHost;
					this.m_autoHideFrameLayout = new DockLayoutAutoHideFrame(this, this.m_rootLayout);
					this.m_autoHideMessageFilter = new AutoHideMessageFilter(this);
					// A second message filter, dedicated to auto-hide, is installed; Dispose
					// removes it.
					Application.AddMessageFilter(this.m_autoHideMessageFilter);
				}
				this.m_dockHost.SizeChanged += this.m_dockHost_SizeChanged;
				this.m_dockHost.BindingContextChanged += this.m_dockHost_BindingContextChanged;
				this.m_dockHost.Layout += this.m_dockHost_Layout;
				this.m_dockHost.ParentChanged += this.m_dockHost_ParentChanged;
				// Subscribes to the form that contains the dock host; ParentChanged re-runs this
				// when the host moves to another form.
				this.FindDockHostForm();
			}
			finally
			{
				this.ResumeLayout(true);
			}
			lock (DockLayoutManager._activeManagers)
			{
				// Both hosts map to this manager so GetDockLayoutManager can find it from either
				// control; Hashtable.Add throws if the client host is already a key.
				DockLayoutManager._activeManagers.Add(this.m_dockHost, this);
				if (this.m_clientHost != null)
				{
					DockLayoutManager._activeManagers.Add(this.m_clientHost, this);
				}
			}
			// The timer drives delayed expand and collapse of auto-hide windows;
			// SetCurrentVisibleAutoHideWindow sets its interval on every start.
			this.m_autoHideDelayTimer = new System.Windows.Forms.Timer();
			this.m_autoHideDelayTimer.Tick += this.m_autoHideDelayTimer_Tick;
			this.m_initialized = true;
		}

		/// <summary>
		/// Undoes what RuntimeInitialize wired: stops the timer, unhooks collection, menu, form and
		/// host events, removes both hosts from the static table so another manager may use them,
		/// hands the client host back to DockStyle.Fill, and removes both message filters. Every
		/// step is null-guarded, so a manager that was never fully initialized can still be
		/// disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.m_autoHideDelayTimer != null)
				{
					this.m_autoHideDelayTimer.Tick -= this.m_autoHideDelayTimer_Tick;
					this.m_autoHideDelayTimer.Stop();
					this.m_autoHideDelayTimer.Dispose();
					this.m_autoHideDelayTimer = null;
				}
				if (this.m_toolWindows != null)
				{
					this.m_toolWindows.ToolWindowAdded -= this.m_toolWindows_ToolWindowAdded;
					this.m_toolWindows.ToolWindowRemoved -= this.m_toolWindows_ToolWindowRemoved;
					// After this ToolWindows returns null; UpdateLayout checks for that before
					// iterating.
					this.m_toolWindows = null;
					if (this.IsMainManager)
					{
						this.m_clrlTabMenu.NeedLocation -= this.OnInstanseNeedLocation;
						this.m_clrlTabMenu.NeedFillDockingList -= this.OnBeforeCtrlTabShown;
						this.m_clrlTabMenu.DockingSelect -= this.OnToolWindowSelected;
					}
				}
				if (this.m_dockHostForm != null)
				{
					this.m_dockHostForm.Activated -= this.m_dockHostForm_Activated;
					this.m_dockHostForm.Deactivate -= this.m_dockHostForm_Deactivate;
					this.m_dockHostForm = null;
				}
				if (this.m_dockHost != null)
				{
					this.m_dockHost.SizeChanged -= this.m_dockHost_SizeChanged;
					this.m_dockHost.BindingContextChanged -= this.m_dockHost_BindingContextChanged;
					this.m_dockHost.Layout -= this.m_dockHost_Layout;
					this.m_dockHost.ParentChanged -= this.m_dockHost_ParentChanged;
					lock (DockLayoutManager._activeManagers)
					{
						if (DockLayoutManager._activeManagers.Contains(this.m_dockHost))
						{
							DockLayoutManager._activeManagers.Remove(this.m_dockHost);
						}
						if (this.m_clientHost != null && DockLayoutManager._activeManagers.Contains(this.m_clientHost))
						{
							DockLayoutManager._activeManagers.Remove(this.m_clientHost);
						}
					}
					this.m_dockHost = null;
				}
				if (this.m_clientHost != null)
				{
					// Once this manager no longer lays it out, the client host fills the dock host
					// through normal WinForms docking.
					this.m_clientHost.Dock = DockStyle.Fill;
					this.m_clientHost = null;
				}
				if (this.m_autoHideMessageFilter != null)
				{
					Application.RemoveMessageFilter(this.m_autoHideMessageFilter);
					this.m_autoHideMessageFilter = null;
				}
				Application.RemoveMessageFilter(this);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Stored sparsely in m_properties, and absence means the default VS2003. Setting VS2005
		/// first calls Licenser.VerifyLicense, so an exception there leaves the stored value
		/// untouched. A value equal to the stored one is ignored, but explicitly setting VS2003 on
		/// a fresh manager stores it, raises StyleChanged and makes ShouldSerializeStyle true.
		/// </summary>
		[Category("Appearance")]
		[Description("The style with which the tool-window tabs and dock-hints are drawn.")]
		public RenderStyle Style
		{
			get
			{
				object storedValue = this.GetPropertyValue(DockLayoutManager.StylePropertyKey);
				if (storedValue != null)
				{
					return (RenderStyle)storedValue;
				}
				return this.DefaultStyle;
			}
			set
			{
				if (!value.Equals(this.GetPropertyValue(DockLayoutManager.StylePropertyKey)))
				{
					if (value == RenderStyle.VS2005)
					{
						Licenser.VerifyLicense(FeatureID.VS2005Style);
					}
					this.SetPropertyValue(DockLayoutManager.StylePropertyKey, value);
					this.OnStyleChanged(EventArgs.Empty);
				}
			}
		}

		private RenderStyle DefaultStyle
		{
			get
			{
				return RenderStyle.VS2003;
			}
		}

		/// <summary>
		/// Removes the stored value and raises StyleChanged only when a value was actually stored.
		/// </summary>
		public void ResetStyle()
		{
			if (this.IsPropertyDefined(DockLayoutManager.StylePropertyKey))
			{
				this.RemovePropertyValue(DockLayoutManager.StylePropertyKey);
				this.OnStyleChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Designer convention: the property is serialized only when an explicit value is stored,
		/// even if that value equals the default.
		/// </summary>
		private bool ShouldSerializeStyle()
		{
			return this.IsPropertyDefined(DockLayoutManager.StylePropertyKey);
		}

		/// <summary>
		/// Handlers live in the lazily created m_events table under StyleChangedEventKey rather
		/// than in a field.
		/// </summary>
		[Category("Property Changed")]
		[Description("Raised when the value of the Style property is changed.")]
		public event EventHandler StyleChanged
		{
			add
			{
				this.AddEventHandler(DockLayoutManager.StyleChangedEventKey, value);
			}
			remove
			{
				this.RemoveEventHandler(DockLayoutManager.StyleChangedEventKey, value);
			}
		}

		/// <summary>
		/// Besides notifying subscribers, refreshes the auto-hide anchor visuals and reapplies the
		/// tab-strip appearance.
		/// </summary>
		private void OnStyleChanged(EventArgs e)
		{
			this.RaiseEvent(DockLayoutManager.StyleChangedEventKey, e);
			this.OnAutoHideFrameVisualPropertyChanged();
			this.OnTabStripAppearancePropertyChanged();
		}

		public Control DockHost
		{
			get
			{
				return this.m_dockHost;
			}
		}

		public Control ClientHost
		{
			get
			{
				return this.m_clientHost;
			}
		}

		/// <summary>
		/// Null after Dispose.
		/// </summary>
		[Browsable(false)]
		public ToolWindowCollection ToolWindows
		{
			get
			{
				return this.m_toolWindows;
			}
		}

		[Category("Appearance")]
		[Description("The appearance of the auto-hide frame in which the tabs of auto hide ToolWindows are displayed.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter("Xceed.DockingWindows.Design.BlankExpandableObjectConverter,Xceed.DockingWindows.v2.3.Design,Version=2.3.19072.22130,Culture=neutral,PublicKeyToken=ba83ff368b7563c6")]
		public AutoHideFrameAppearance AutoHideFrameAppearance
		{
			get
			{
				return this.m_autoHideFrame;
			}
		}

		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("The appearance of the tab strips when ToolWindows are grouped.")]
		[TypeConverter("Xceed.DockingWindows.Design.BlankExpandableObjectConverter,Xceed.DockingWindows.v2.3.Design,Version=2.3.19072.22130,Culture=neutral,PublicKeyToken=ba83ff368b7563c6")]
		public TabStripAppearance TabStripAppearance
		{
			get
			{
				return this.m_tabStripAppearance;
			}
		}

		/// <summary>
		/// Replaces the tab-strip appearance object and immediately pushes it to the existing
		/// windows; null throws ArgumentNullException.
		/// </summary>
		internal void SetTabStripAppearance(TabStripAppearance tabStripAppearance)
		{
			if (tabStripAppearance == null)
			{
				throw new ArgumentNullException("tabStripAppearance");
			}
			this.m_tabStripAppearance = tabStripAppearance;
			this.OnTabStripAppearancePropertyChanged();
		}

		/// <summary>
		/// Pushes the tab-strip appearance to each DockedWindow that is a direct child of the dock
		/// host, then recurses through every FloatingWindow owned by the host's form via that
		/// window's own DockLayoutManager. Without a host form only the dock host's children are
		/// updated.
		/// </summary>
		internal void OnTabStripAppearancePropertyChanged()
		{
			if (this.DockHost != null)
			{
				foreach (object child in this.DockHost.Controls)
				{
					DockedWindow dockedWindow = child as DockedWindow;
					if (dockedWindow != null)
					{
						dockedWindow.ApplyTabStripAppearance();
					}
				}
			}
			if (this.m_dockHostForm != null)
			{
				foreach (Form form in this.m_dockHostForm.OwnedForms)
				{
					FloatingWindow floatingWindow = form as FloatingWindow;
					if (floatingWindow != null)
					{
						floatingWindow.DockLayoutManager.OnTabStripAppearancePropertyChanged();
					}
				}
			}
		}

		[Description("The appearance of the docked ToolWindows' captions.")]
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter("Xceed.DockingWindows.Design.BlankExpandableObjectConverter,Xceed.DockingWindows.v2.3.Design,Version=2.3.19072.22130,Culture=neutral,PublicKeyToken=ba83ff368b7563c6")]
		public CaptionAppearance CaptionAppearance
		{
			get
			{
				return this.m_captionAppearance;
			}
		}

		/// <summary>
		/// Replaces the caption appearance object and reapplies it at once; null throws
		/// ArgumentNullException.
		/// </summary>
		internal void SetCaptionAppearance(CaptionAppearance tabStripAppearance)
		{
			if (tabStripAppearance == null)
			{
				throw new ArgumentNullException("tabStripAppearance");
			}
			this.m_captionAppearance = tabStripAppearance;
			this.OnCaptionAppearancePropertyChanged();
		}

		/// <summary>
		/// Same traversal as the tab-strip version, but AutoHideWindow children of the dock host
		/// also receive the caption appearance.
		/// </summary>
		internal void OnCaptionAppearancePropertyChanged()
		{
			if (this.DockHost != null)
			{
				foreach (object child in this.DockHost.Controls)
				{
					DockedWindow dockedWindow = child as DockedWindow;
					if (dockedWindow != null)
					{
						dockedWindow.ApplyCaptionAppearance();
					}
					else
					{
						AutoHideWindow autoHideWindow = child as AutoHideWindow;
						if (autoHideWindow != null)
						{
							autoHideWindow.ApplyCaptionAppearance();
						}
					}
				}
			}
			if (this.m_dockHostForm != null)
			{
				foreach (Form form in this.m_dockHostForm.OwnedForms)
				{
					FloatingWindow floatingWindow = form as FloatingWindow;
					if (floatingWindow != null)
					{
						floatingWindow.DockLayoutManager.OnCaptionAppearancePropertyChanged();
					}
				}
			}
		}

		/// <summary>
		/// Same sparse storage as Style, with default true. Setting true on a fresh manager still
		/// stores true and raises AllowAutoHideChanged, because the comparison is against the
		/// stored value (null), not the effective one.
		/// </summary>
		[Category("Behavior")]
		[Description("Indicates if docked ToolWindows can become auto-hide ToolWindows and if auto-hide ToolWindows can become docked ToolWindows.")]
		public bool AllowAutoHide
		{
			get
			{
				object storedValue = this.GetPropertyValue(DockLayoutManager.AllowAutoHidePropertyKey);
				if (storedValue != null)
				{
					return (bool)storedValue;
				}
				return this.DefaultAllowAutoHide;
			}
			set
			{
				if (!value.Equals(this.GetPropertyValue(DockLayoutManager.AllowAutoHidePropertyKey)))
				{
					this.SetPropertyValue(DockLayoutManager.AllowAutoHidePropertyKey, value);
					this.OnAllowAutoHideChanged(EventArgs.Empty);
				}
			}
		}

		private bool DefaultAllowAutoHide
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Removes the stored value and raises the event only when one was stored.
		/// </summary>
		public void ResetAllowAutoHide()
		{
			if (this.IsPropertyDefined(DockLayoutManager.AllowAutoHidePropertyKey))
			{
				this.RemovePropertyValue(DockLayoutManager.AllowAutoHidePropertyKey);
				this.OnAllowAutoHideChanged(EventArgs.Empty);
			}
		}

		private bool ShouldSerializeAllowAutoHide()
		{
			return this.IsPropertyDefined(DockLayoutManager.AllowAutoHidePropertyKey);
		}

		[Description("Raised when the value of the AllowAutoHide property is changed.")]
		[Category("Property Changed")]
		public event EventHandler AllowAutoHideChanged
		{
			add
			{
				this.AddEventHandler(DockLayoutManager.AllowAutoHideChangedEventKey, value);
			}
			remove
			{
				this.RemoveEventHandler(DockLayoutManager.AllowAutoHideChangedEventKey, value);
			}
		}

		/// <summary>
		/// Only notifies subscribers; nothing in this class reacts to the change.
		/// </summary>
		private void OnAllowAutoHideChanged(EventArgs e)
		{
			this.RaiseEvent(DockLayoutManager.AllowAutoHideChangedEventKey, e);
		}

		/// <summary>
		/// Same storage and event pattern as AllowAutoHide, with default true.
		/// </summary>
		[Category("Behavior")]
		[Description("Indicates if ToolWindows can be hidden by displaying or removing the hide glyph and the \"Hide\" option from the context menu.")]
		public bool AllowHide
		{
			get
			{
				object storedValue = this.GetPropertyValue(DockLayoutManager.AllowHidePropertyKey);
				if (storedValue != null)
				{
					return (bool)storedValue;
				}
				return this.DefaultAllowHide;
			}
			set
			{
				if (!value.Equals(this.GetPropertyValue(DockLayoutManager.AllowHidePropertyKey)))
				{
					this.SetPropertyValue(DockLayoutManager.AllowHidePropertyKey, value);
					this.OnAllowHideChanged(EventArgs.Empty);
				}
			}
		}

		private bool DefaultAllowHide
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Removes the stored value and raises the event only when one was stored.
		/// </summary>
		public void ResetAllowHide()
		{
			if (this.IsPropertyDefined(DockLayoutManager.AllowHidePropertyKey))
			{
				this.RemovePropertyValue(DockLayoutManager.AllowHidePropertyKey);
				this.OnAllowHideChanged(EventArgs.Empty);
			}
		}

		private bool ShouldSerializeAllowHide()
		{
			return this.IsPropertyDefined(DockLayoutManager.AllowHidePropertyKey);
		}

		[Category("Property Changed")]
		[Description("Raised when the value of the AllowHide property is changed.")]
		public event EventHandler AllowHideChanged
		{
			add
			{
				this.AddEventHandler(DockLayoutManager.AllowHideChangedEventKey, value);
			}
			remove
			{
				this.RemoveEventHandler(DockLayoutManager.AllowHideChangedEventKey, value);
			}
		}

		private void OnAllowHideChanged(EventArgs e)
		{
			this.RaiseEvent(DockLayoutManager.AllowHideChangedEventKey, e);
		}

		/// <summary>
		/// Same storage and event pattern as AllowAutoHide, with default true.
		/// </summary>
		[Category("Behavior")]
		[Description("Indicates if docked ToolWindows can become floating.")]
		public bool AllowFloating
		{
			get
			{
				object storedValue = this.GetPropertyValue(DockLayoutManager.AllowFloatingPropertyKey);
				if (storedValue != null)
				{
					return (bool)storedValue;
				}
				return this.DefaultAllowFloating;
			}
			set
			{
				if (!value.Equals(this.GetPropertyValue(DockLayoutManager.AllowFloatingPropertyKey)))
				{
					this.SetPropertyValue(DockLayoutManager.AllowFloatingPropertyKey, value);
					this.OnAllowFloatingChanged(EventArgs.Empty);
				}
			}
		}

		private bool DefaultAllowFloating
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Removes the stored value and raises the event only when one was stored.
		/// </summary>
		public void ResetAllowFloating()
		{
			if (this.IsPropertyDefined(DockLayoutManager.AllowFloatingPropertyKey))
			{
				this.RemovePropertyValue(DockLayoutManager.AllowFloatingPropertyKey);
				this.OnAllowFloatingChanged(EventArgs.Empty);
			}
		}

		private bool ShouldSerializeAllowFloating()
		{
			return this.IsPropertyDefined(DockLayoutManager.AllowFloatingPropertyKey);
		}

		[Description("Raised when the value of the AllowFloating property is changed.")]
		[Category("Property Changed")]
		public event EventHandler AllowFloatingChanged
		{
			add
			{
				this.AddEventHandler(DockLayoutManager.AllowFloatingChangedEventKey, value);
			}
			remove
			{
				this.RemoveEventHandler(DockLayoutManager.AllowFloatingChangedEventKey, value);
			}
		}

		private void OnAllowFloatingChanged(EventArgs e)
		{
			this.RaiseEvent(DockLayoutManager.AllowFloatingChangedEventKey, e);
		}

		/// <summary>
		/// Same storage and event pattern as AllowAutoHide, with default true.
		/// </summary>
		[Description("Indicates if floating ToolWindows can become docked, as well as preventing currently docked ToolWindows from being docked in another location. ")]
		[Category("Behavior")]
		public bool AllowDocking
		{
			get
			{
				object storedValue = this.GetPropertyValue(DockLayoutManager.AllowDockingPropertyKey);
				if (storedValue != null)
				{
					return (bool)storedValue;
				}
				return this.DefaultAllowDocking;
			}
			set
			{
				if (!value.Equals(this.GetPropertyValue(DockLayoutManager.AllowDockingPropertyKey)))
				{
					this.SetPropertyValue(DockLayoutManager.AllowDockingPropertyKey, value);
					this.OnAllowDockingChanged(EventArgs.Empty);
				}
			}
		}

		private bool DefaultAllowDocking
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Removes the stored value and raises the event only when one was stored.
		/// </summary>
		public void ResetAllowDocking()
		{
			if (this.IsPropertyDefined(DockLayoutManager.AllowDockingPropertyKey))
			{
				this.RemovePropertyValue(DockLayoutManager.AllowDockingPropertyKey);
				this.OnAllowDockingChanged(EventArgs.Empty);
			}
		}

		private bool ShouldSerializeAllowDocking()
		{
			return this.IsPropertyDefined(DockLayoutManager.AllowDockingPropertyKey);
		}

		[Category("Property Changed")]
		[Description("Raised when the value of the AllowDocking property is changed.")]
		public event EventHandler AllowDockingChanged
		{
			add
			{
				this.AddEventHandler(DockLayoutManager.AllowDockingChangedEventKey, value);
			}
			remove
			{
				this.RemoveEventHandler(DockLayoutManager.AllowDockingChangedEventKey, value);
			}
		}

		private void OnAllowDockingChanged(EventArgs e)
		{
			this.RaiseEvent(DockLayoutManager.AllowDockingChangedEventKey, e);
		}

		[Browsable(false)]
		public ToolWindow ActiveToolWindow
		{
			get
			{
				return this.m_activeToolWindow;
			}
		}

		/// <summary>
		/// The outgoing window's UpdateFocusVisuals runs while it is still m_activeToolWindow, and
		/// the incoming one's runs after the field changes. Both refresh even when the same window
		/// is passed again, but ActiveToolWindowChanged is raised only when the reference actually
		/// changes.
		/// </summary>
		internal void SetActiveToolWindow(ToolWindow toolWindow)
		{
			bool activeChanged = this.m_activeToolWindow != toolWindow;
			if (this.m_activeToolWindow != null)
			{
				this.m_activeToolWindow.UpdateFocusVisuals();
			}
			this.m_activeToolWindow = toolWindow;
			if (this.m_activeToolWindow != null)
			{
				this.m_activeToolWindow.UpdateFocusVisuals();
			}
			if (activeChanged)
			{
				this.RaiseEvent(DockLayoutManager.ActiveToolWindowChangedEventKey, EventArgs.Empty);
			}
		}

		[Category("Property Changed")]
		[Description("Raised when the value of the ActiveToolWindow property is changed.")]
		public event EventHandler ActiveToolWindowChanged
		{
			add
			{
				this.AddEventHandler(DockLayoutManager.ActiveToolWindowChangedEventKey, value);
			}
			remove
			{
				this.RemoveEventHandler(DockLayoutManager.ActiveToolWindowChangedEventKey, value);
			}
		}

		/// <summary>
		/// FileMode.Create truncates an existing file, and FileShare.Read lets other readers open
		/// it during the write; an empty or null name throws ArgumentException.
		/// </summary>
		public void SaveLayout(string fileName)
		{
			if (fileName == null || fileName.Length == 0)
			{
				throw new ArgumentException("The fileName cannot be null or empty.", "fileName");
			}
			FileInfo fileInfo = new FileInfo(fileName);
			using (Stream stream = fileInfo.Open(FileMode.Create, FileAccess.Write, FileShare.Read))
			{
				this.SaveLayout(stream);
			}
		}

		/// <summary>
		/// Writes a UTF-8 document indented by two spaces, with a DockingWindowsLayout root holding
		/// the ToolWindows, DockHost and FloatingWindows sections in that order. The writer is
		/// flushed but not closed, so the caller's stream stays open.
		/// </summary>
		public void SaveLayout(Stream stream)
		{
			if (stream == null)
			{
				throw new ArgumentNullException("stream");
			}
			if (!stream.CanWrite)
			{
				throw new ArgumentException("The stream must be writable.", "stream");
			}
			XmlTextWriter xmlTextWriter = new XmlTextWriter(stream, Encoding.UTF8);
			xmlTextWriter.Formatting = Formatting.Indented;
			xmlTextWriter.Indentation = 2;
			xmlTextWriter.WriteStartDocument();
			xmlTextWriter.WriteStartElement("DockingWindowsLayout");
			this.SaveLayoutToolWindowsSection(xmlTextWriter);
			this.SaveLayoutDockedWindowsSection(xmlTextWriter);
			this.SaveLayoutFloatingWindowsSection(xmlTextWriter);
			xmlTextWriter.WriteEndElement();
			xmlTextWriter.WriteEndDocument();
			xmlTextWriter.Flush();
		}

		/// <summary>
		/// True only while LoadLayout is running.
		/// </summary>
		internal bool LoadingLayout
		{
			get
			{
				return this.m_loadingLayout;
			}
		}

		/// <summary>
		/// Checks that the file exists before opening it and throws ArgumentException otherwise;
		/// the stream is closed by the using block.
		/// </summary>
		public void LoadLayout(string fileName)
		{
			if (fileName == null || fileName.Length == 0)
			{
				throw new ArgumentException("The fileName cannot be null or empty.", "fileName");
			}
			FileInfo fileInfo = new FileInfo(fileName);
			if (!fileInfo.Exists)
			{
				throw new ArgumentException("The specified file does not exist.", "fileName");
			}
			using (Stream stream = fileInfo.OpenRead())
			{
				this.LoadLayout(stream);
			}
		}

		/// <summary>
		/// Snapshots the current layout into a MemoryStream, resets every ToolWindow, then rebuilds
		/// from the input: the docked section, the floating windows, and last the per-window
		/// states, which need the rebuilt groups. If any step throws, the ToolWindows placed so far
		/// are reset, the snapshot is replayed the same way, and the original exception is
		/// rethrown, so a bad file brings back the layout shown before the call.
		/// </summary>
		public void LoadLayout(Stream stream)
		{
			if (stream == null)
			{
				throw new ArgumentNullException("stream");
			}
			if (!stream.CanRead)
			{
				throw new ArgumentException("The stream must be readable.", "stream");
			}
			this.m_loadingLayout = true;
			try
			{
				MemoryStream memoryStream = new MemoryStream();
				this.SaveLayout(memoryStream);
				// Filled on the main manager while nodes are built (LoadToolWindowXml and
				// CreateDockLayoutableFromXml write to MainDockManager's tables) and read by
				// ApplyToolWindowOrderAndSelection; the outer finally sets them back to null.
				this.m_loadedToolWindowGroups = new Hashtable();
				this.m_loadedSelectedToolWindows = new Hashtable();
				XmlTextReader xmlTextReader = new XmlTextReader(stream);
				// The input is read with DTD processing prohibited and no resolver, so it cannot
				// pull in external entities.
				xmlTextReader.DtdProcessing = DtdProcessing.Prohibit;
				xmlTextReader.XmlResolver = null;
				XPathNavigator xpathNavigator = new XPathDocument(xmlTextReader).CreateNavigator();
				// Moves from the document root to the document element before the section queries
				// run.
				xpathNavigator.MoveToFirstChild();
				this.SuspendLayout();
				try
				{
					try
					{
						// Resetting every ToolWindow is expected to bring the tree back to its
						// empty state, which LoadXml checks before building.
						foreach (ToolWindow toolWindow in this.ToolWindows)
						{
							toolWindow.Reset();
						}
						this.LoadLayoutDockedWindowsSection(xpathNavigator);
						this.LoadLayoutFloatingWindowSection(xpathNavigator);
						this.LoadLayoutToolWindowsSection(xpathNavigator);
					}
					catch (Exception)
					{
						// Rollback: undoes any ToolWindow placed by the partial load and clears
						// the tables so the replay starts clean.
						foreach (ToolWindowCollection toolWindowGroup in this.m_loadedToolWindowGroups.Values)
						{
							foreach (ToolWindow toolWindow in toolWindowGroup)
							{
								toolWindow.Reset();
							}
						}
						this.m_loadedToolWindowGroups = new Hashtable();
						this.m_loadedSelectedToolWindows = new Hashtable();
						// The snapshot is rewound and replayed through the same three section
						// loaders before the original exception is rethrown.
						memoryStream.Position = 0L;
						xpathNavigator = new XPathDocument(new XmlTextReader(memoryStream)).CreateNavigator();
						xpathNavigator.MoveToFirstChild();
						this.LoadLayoutDockedWindowsSection(xpathNavigator);
						this.LoadLayoutFloatingWindowSection(xpathNavigator);
						this.LoadLayoutToolWindowsSection(xpathNavigator);
						throw;
					}
				}
				finally
				{
					this.ResumeLayout();
				}
			}
			finally
			{
				this.m_loadedToolWindowGroups = null;
				this.m_loadedSelectedToolWindows = null;
				this.m_loadingLayout = false;
			}
		}

		/// <summary>
		/// Public, nestable suspension; LayoutSuspended is raised only on the outermost call. Each
		/// call must be paired with ResumeLayout.
		/// </summary>
		public void SuspendLayout()
		{
			this.SuspendLayout(true);
		}

		/// <summary>
		/// When the count returns to zero, raises LayoutResumed and runs a full layout that also
		/// re-lays out each ToolWindow's parent group.
		/// </summary>
		public void ResumeLayout()
		{
			this.ResumeLayout(true);
		}

		/// <summary>
		/// Writes one element per ToolWindow in collection order; LoadLayoutToolWindowsSection
		/// reads their key, state and visible attributes.
		/// </summary>
		private void SaveLayoutToolWindowsSection(XmlWriter writer)
		{
			writer.WriteStartElement("ToolWindows");
			foreach (ToolWindow toolWindow in this.ToolWindows)
			{
				toolWindow.SaveXml(writer, false, Size.Empty);
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Records the dock rectangle size with invariant culture, then writes the layout tree
		/// under the DockHost element.
		/// </summary>
		private void SaveLayoutDockedWindowsSection(XmlWriter writer)
		{
			writer.WriteStartElement("DockHost");
			writer.WriteAttributeString("width", this.DockRectangle.Width.ToString(CultureInfo.InvariantCulture));
			writer.WriteAttributeString("height", this.DockRectangle.Height.ToString(CultureInfo.InvariantCulture));
			this.SaveXml(writer);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Only FloatingWindows owned by the dock host's form are written; with no form the section
		/// is empty.
		/// </summary>
		private void SaveLayoutFloatingWindowsSection(XmlWriter writer)
		{
			writer.WriteStartElement("FloatingWindows");
			if (this.m_dockHostForm != null)
			{
				foreach (Form form in this.m_dockHostForm.OwnedForms)
				{
					FloatingWindow floatingWindow = form as FloatingWindow;
					if (floatingWindow != null)
					{
						floatingWindow.SaveXml(writer);
					}
				}
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Delegates to the root node; with no root nothing is written under DockHost.
		/// </summary>
		internal void SaveXml(XmlWriter writer)
		{
			if (this.m_rootLayout != null)
			{
				this.m_rootLayout.SaveXml(writer);
			}
		}

		/// <summary>
		/// Always throws, so callers may continue past it as if it never returns.
		/// </summary>
		internal static void ThrowInvalidLayoutFileException(string details)
		{
			throw new DockingWindowsException("Invalid layout format: " + details);
		}

		/// <summary>
		/// Uses the first node matching the DockHost section path; a missing section throws an
		/// invalid-layout exception.
		/// </summary>
		private void LoadLayoutDockedWindowsSection(XPathNavigator navigator)
		{
			XPathNodeIterator xpathNodeIterator = navigator.Select(DockLayoutXmlNames.DockHostSectionPath);
			if (!xpathNodeIterator.MoveNext())
			{
				DockLayoutManager.ThrowInvalidLayoutFileException(string.Format(CultureInfo.InvariantCulture, "The {0} section was not found in the XML document.", new object[]
				{
					"DockHost"
				}));
			}
			this.LoadXml(xpathNodeIterator.Current);
		}

		/// <summary>
		/// Each matching element is passed to a new FloatingWindow owned by the dock host's form
		/// together with this manager; the object is not kept here.
		/// </summary>
		private void LoadLayoutFloatingWindowSection(XPathNavigator navigator)
		{
			XPathNodeIterator xpathNodeIterator = navigator.Select(DockLayoutXmlNames.FloatingWindowsSectionPath);
			while (xpathNodeIterator.MoveNext())
			{
				new FloatingWindow(this.m_dockHostForm, this, xpathNodeIterator.Current);
			}
		}

		/// <summary>
		/// Expects the tree to be back at its empty state (the client host node, or null without a
		/// client host) and rejects anything else as an internal error. It then builds the tree
		/// from the section's single child element, converts loaded pixel sizes into weights or
		/// fixed sizes, assigns auto-hide sides, and inserts splitters last.
		/// </summary>
		internal void LoadXml(XPathNavigator navigator)
		{
			if (this.m_clientHost != null && !(this.m_rootLayout is DockLayoutClientHost))
			{
				throw new DockingWindowsInternalException("Resetting all the ToolWindows in this DockLayoutManager should have brought m_rootLayout back to the ClientHost.");
			}
			if (this.m_clientHost == null && this.m_rootLayout != null)
			{
				throw new DockingWindowsInternalException("Resetting all the ToolWindows in this DockLayoutManager should have brought m_rootLayout back to null.");
			}
			XPathNodeIterator xpathNodeIterator = navigator.SelectChildren(XPathNodeType.Element);
			if (xpathNodeIterator.Count != 1)
			{
				DockLayoutManager.ThrowInvalidLayoutFileException("A layout section must have only one immediate child element.");
			}
			xpathNodeIterator.MoveNext();
			// Without a client host m_rootLayout is null here, so the cast yields null and no
			// ClientHost node can be reused.
			DockLayoutClientHost existingClientHost = (DockLayoutClientHost)this.m_rootLayout;
			this.SuspendLayout();
			try
			{
				// m_rootLayout is passed as the out argument, so it is set to null at once and
				// then to the new top node before that node's children are loaded.
				this.CreateDockLayoutableFromXml(xpathNodeIterator.Current, existingClientHost, out this.m_rootLayout);
				this.ApplyLoadedSizes();
				this.ApplyAutoHidePositions();
				this.AddSplitters();
			}
			finally
			{
				this.ResumeLayout();
			}
		}

		/// <summary>
		/// Only a group root has children to size; any other root is left as it is.
		/// </summary>
		private void ApplyLoadedSizes()
		{
			DockLayoutGroup dockLayoutGroup = this.m_rootLayout as DockLayoutGroup;
			if (dockLayoutGroup == null)
			{
				return;
			}
			this.ApplyLoadedSizes(dockLayoutGroup);
		}

		/// <summary>
		/// For each child that has a loaded size, a fixed-size child takes it directly and any
		/// other child gets a weight equal to its share of the group's loaded length along the
		/// group's orientation. Example: a horizontal group loaded 1000 wide with a child 250 wide
		/// gives Weight 0.25. Nested groups are handled by recursion after their own size is
		/// applied.
		/// </summary>
		private void ApplyLoadedSizes(DockLayoutGroup group)
		{
			if (group == null)
			{
				throw new ArgumentNullException("group");
			}
			foreach (DockLayoutable dockLayoutable in group.Children)
			{
				if (!dockLayoutable.LoadedSize.IsEmpty)
				{
					if (dockLayoutable.IsFixedSize())
					{
						dockLayoutable.FixedSize = dockLayoutable.LoadedSize;
					}
					else if (!group.LoadedSize.IsEmpty)
					{
						if (group.Orientation == Orientation.Horizontal)
						{
							dockLayoutable.Weight = (float)dockLayoutable.LoadedSize.Width / (float)group.LoadedSize.Width;
						}
						else
						{
							dockLayoutable.Weight = (float)dockLayoutable.LoadedSize.Height / (float)group.LoadedSize.Height;
						}
					}
				}
				DockLayoutGroup dockLayoutGroup = dockLayoutable as DockLayoutGroup;
				if (dockLayoutGroup != null)
				{
					this.ApplyLoadedSizes(dockLayoutGroup);
				}
			}
		}

		/// <summary>
		/// Maps element names to tree nodes: ClientHost reuses the existing client host node,
		/// ToolWindow and ToolWindowGroup become a DockLayoutDockedWindow, and HorizontalGroup and
		/// VerticalGroup become groups filled recursively. Any other name throws.
		/// </summary>
		private void CreateDockLayoutableFromXml(XPathNavigator navigator, DockLayoutClientHost existingClientHost, out DockLayoutable returnedLayoutable)
		{
			returnedLayoutable = null;
			switch (navigator.Name)
			{
			// Returns before the size attributes are read, so a ClientHost element's width and
			// height are ignored.
			case "ClientHost":
				returnedLayoutable = existingClientHost;
				return;
			case "ToolWindow":
				returnedLayoutable = this.LoadToolWindowXml(navigator, null);
				break;
			case "ToolWindowGroup":
			{
				// An empty selectedKey means no recorded selection; a non-empty key is resolved
				// against ToolWindows right away.
				string selectedKey = navigator.GetAttribute("selectedKey", string.Empty);
				ToolWindow selectedToolWindow = (selectedKey.Length > 0) ? this.ToolWindows[selectedKey] : null;
				XPathNodeIterator toolWindowIterator = navigator.SelectChildren("ToolWindow", string.Empty);
				if (toolWindowIterator.Count == 0)
				{
					DockLayoutManager.ThrowInvalidLayoutFileException("A Group element must have at least one child ToolWindow element.");
				}
				DockLayoutDockedWindow dockLayoutDockedWindow = null;
				// Each call receives the docked window created by the previous one, so every
				// ToolWindow in the group ends up in the same DockedWindow, which is what this
				// node returns.
				while (toolWindowIterator.MoveNext())
				{
					dockLayoutDockedWindow = this.LoadToolWindowXml(toolWindowIterator.Current, dockLayoutDockedWindow);
					returnedLayoutable = dockLayoutDockedWindow;
				}
				// The selection is only recorded on the main manager here and applied after all
				// ToolWindows are placed.
				if (selectedToolWindow != null)
				{
					Hashtable loadedSelectedToolWindows = this.MainDockManager.m_loadedSelectedToolWindows;
					if (loadedSelectedToolWindows != null)
					{
						loadedSelectedToolWindows[dockLayoutDockedWindow.Control] = selectedToolWindow;
					}
				}
				break;
			}
			case "HorizontalGroup":
			{
				DockLayoutGroup horizontalGroup = new DockLayoutGroup(this, Orientation.Horizontal);
				returnedLayoutable = horizontalGroup;
				this.LoadGroupXml(navigator, horizontalGroup, existingClientHost);
				break;
			}
			case "VerticalGroup":
			{
				DockLayoutGroup verticalGroup = new DockLayoutGroup(this, Orientation.Vertical);
				returnedLayoutable = verticalGroup;
				this.LoadGroupXml(navigator, verticalGroup, existingClientHost);
				break;
			}
			default:
				DockLayoutManager.ThrowInvalidLayoutFileException("An unexpected element was found.");
				break;
			}
			// width and height are parsed with invariant culture into LoadedSize; a non-numeric
			// value throws FormatException, which LoadLayout treats like any other failure.
			if (returnedLayoutable != null)
			{
				string attribute = navigator.GetAttribute("width", string.Empty);
				if (attribute.Length > 0)
				{
					returnedLayoutable.LoadedSize.Width = int.Parse(attribute, CultureInfo.InvariantCulture);
				}
				attribute = navigator.GetAttribute("height", string.Empty);
				if (attribute.Length > 0)
				{
					returnedLayoutable.LoadedSize.Height = int.Parse(attribute, CultureInfo.InvariantCulture);
				}
			}
		}

		/// <summary>
		/// Looks up the ToolWindow by key (an unknown key throws), creates a DockedWindow only when
		/// none is passed in, attaches the ToolWindow to it, and appends the ToolWindow to the main
		/// manager's group table in file order.
		/// </summary>
		private DockLayoutDockedWindow LoadToolWindowXml(XPathNavigator navigator, DockLayoutDockedWindow dockedWindowLayout)
		{
			string key = navigator.GetAttribute("key", string.Empty);
			ToolWindow toolWindow = this.ToolWindows[key];
			if (toolWindow == null)
			{
				DockLayoutManager.ThrowInvalidLayoutFileException("The layout file being loaded contains a reference to a ToolWindow name that does not exist in this DockLayoutManager's ToolWindows collection.");
			}
			// When the dock host sits inside a FloatingWindow, the floating variants of the docked
			// window and of the attach call are used.
			FloatingWindow floatingWindow = this.DockHost.FindForm() as FloatingWindow;
			if (dockedWindowLayout == null)
			{
				DockedWindow dockedWindow = (floatingWindow == null) ? new DockedWindow(this, (Control)null, DockPosition.Group) : new DockedWindowFloating(floatingWindow, null, DockPosition.Group);
				dockedWindowLayout = new DockLayoutDockedWindow(this, dockedWindow);
				this.RegisterDockLayoutControl(dockedWindowLayout);
			}
			if (floatingWindow == null)
			{
				toolWindow.SetDockedWindow(dockedWindowLayout.Control);
			}
			else
			{
				toolWindow.SetFloatingDockedWindow((DockedWindowFloating)dockedWindowLayout.Control);
			}
			Hashtable loadedToolWindowGroups = this.MainDockManager.m_loadedToolWindowGroups;
			if (loadedToolWindowGroups != null)
			{
				// Appending in the order read lets ApplyToolWindowOrderAndSelection restore each
				// DockedWindow's saved order later.
				ToolWindowCollection toolWindowCollection = loadedToolWindowGroups.ContainsKey(dockedWindowLayout.Control) ? ((ToolWindowCollection)loadedToolWindowGroups[dockedWindowLayout.Control]) : new ToolWindowCollection();
				toolWindowCollection.Add(toolWindow);
				loadedToolWindowGroups[dockedWindowLayout.Control] = toolWindowCollection;
			}
			return dockedWindowLayout;
		}

		/// <summary>
		/// A group element needs at least two child elements. Each child is attached in a finally
		/// block, so a child node assigned before a nested failure is still linked into the group
		/// while the exception propagates.
		/// </summary>
		private void LoadGroupXml(XPathNavigator navigator, DockLayoutGroup group, DockLayoutClientHost existingClientHost)
		{
			XPathNodeIterator xpathNodeIterator = navigator.SelectChildren(XPathNodeType.Element);
			if (xpathNodeIterator.Count < 2)
			{
				DockLayoutManager.ThrowInvalidLayoutFileException("A HorizontalGroup or VerticalGroup element must have at least 2 child elements.");
			}
			while (xpathNodeIterator.MoveNext())
			{
				DockLayoutable dockLayoutable = null;
				try
				{
					this.CreateDockLayoutableFromXml(xpathNodeIterator.Current, existingClientHost, out dockLayoutable);
				}
				finally
				{
					if (dockLayoutable != null)
					{
						group.Children.Add(dockLayoutable);
						dockLayoutable.ParentGroup = group;
					}
				}
			}
		}

		/// <summary>
		/// Applies each ToolWindow's saved state and visibility. AutoHide windows are docked first
		/// and collected, and the auto-hide state is set on their parent groups only after order
		/// and selection are restored. An unknown key throws, and a missing or invalid state or
		/// visible attribute makes Enum.Parse or bool.Parse throw.
		/// </summary>
		private void LoadLayoutToolWindowsSection(XPathNavigator navigator)
		{
			XPathNodeIterator xpathNodeIterator = navigator.Select(DockLayoutXmlNames.ToolWindowsPath);
			Hashtable autoHideToolWindows = new Hashtable();
			while (xpathNodeIterator.MoveNext())
			{
				XPathNavigator toolWindowElement = xpathNodeIterator.Current;
				string key = toolWindowElement.GetAttribute("key", string.Empty);
				ToolWindow toolWindow = this.ToolWindows[key];
				if (toolWindow == null)
				{
					DockLayoutManager.ThrowInvalidLayoutFileException("The layout file being loaded contains a reference to a ToolWindow name that does not exist in this DockLayoutManager's ToolWindows collection.");
				}
				ToolWindowState toolWindowState = (ToolWindowState)Enum.Parse(typeof(ToolWindowState), toolWindowElement.GetAttribute("state", string.Empty));
				bool visible = bool.Parse(toolWindowElement.GetAttribute("visible", string.Empty));
				if (toolWindowState == ToolWindowState.AutoHide)
				{
					toolWindow.SetState(ToolWindowState.Docked, true);
					autoHideToolWindows.Add(toolWindow, visible);
				}
				else
				{
					toolWindow.SetState(toolWindowState, true);
					toolWindow.Visible = visible;
				}
			}
			this.ApplyToolWindowOrderAndSelection();
			foreach (ToolWindow autoHideToolWindow in autoHideToolWindows.Keys)
			{
				// When several ToolWindows share a group, only the first one switches it to
				// AutoHide; each still gets its own saved visibility.
				if (autoHideToolWindow.ParentGroup.State != ToolWindowState.AutoHide)
				{
					autoHideToolWindow.ParentGroup.State = ToolWindowState.AutoHide;
				}
				autoHideToolWindow.Visible = (bool)autoHideToolWindows[autoHideToolWindow];
			}
			// Requests that no auto-hide window be expanded, through the delay timer once it
			// exists.
			this.SetCurrentVisibleAutoHideWindow(null, true);
		}

		/// <summary>
		/// Reorders each DockedWindow's ToolWindows to match file order, skipping any no longer in
		/// it, so the index counts only windows that are present. Example: a file order of A, B, C
		/// with B now elsewhere puts A at 0 and C at 1. The selections recorded from selectedKey
		/// are then applied.
		/// </summary>
		private void ApplyToolWindowOrderAndSelection()
		{
			foreach (DockedWindow dockedWindow in this.m_loadedToolWindowGroups.Keys)
			{
				ToolWindowCollection toolWindowCollection = (ToolWindowCollection)this.m_loadedToolWindowGroups[dockedWindow];
				int index = 0;
				foreach (ToolWindow toolWindow in toolWindowCollection)
				{
					if (dockedWindow.ToolWindows.Contains(toolWindow))
					{
						dockedWindow.ToolWindows.SetChildIndex(toolWindow, index++);
					}
				}
			}
			foreach (DockedWindow selectedDockedWindow in this.m_loadedSelectedToolWindows.Keys)
			{
				ToolWindow selectedToolWindow = (ToolWindow)this.m_loadedSelectedToolWindows[selectedDockedWindow];
				selectedDockedWindow.SelectedToolWindow = selectedToolWindow;
			}
		}

		/// <summary>
		/// Any size change of the dock host re-runs the layout, which does nothing while layout is
		/// suspended.
		/// </summary>
		private void m_dockHost_SizeChanged(object sender, EventArgs e)
		{
			this.UpdateLayout();
		}

		/// <summary>
		/// Makes the first ToolWindow, in collection order, whose parent (or the window itself when
		/// it has none) contains focus the active one; if none does, the active window is cleared.
		/// </summary>
		private void m_dockHostForm_Activated(object sender, EventArgs e)
		{
			foreach (ToolWindow toolWindow in this.ToolWindows)
			{
				bool containsFocus = (toolWindow.Parent != null) ? toolWindow.Parent.ContainsFocus : toolWindow.ContainsFocus;
				if (containsFocus)
				{
					this.SetActiveToolWindow(toolWindow);
					return;
				}
			}
			this.SetActiveToolWindow(null);
		}

		/// <summary>
		/// Deactivating the host form always clears the active ToolWindow.
		/// </summary>
		private void m_dockHostForm_Deactivate(object sender, EventArgs e)
		{
			this.SetActiveToolWindow(null);
		}

		/// <summary>
		/// Only the main manager adopts added ToolWindows: it becomes their owner and gives them
		/// the dock host's BindingContext, with size-changed notifications suspended around the
		/// switch.
		/// </summary>
		private void m_toolWindows_ToolWindowAdded(object sender, ToolWindowEventArgs e)
		{
			if (this.IsMainManager)
			{
				e.ToolWindow.SuspendSizeChanged();
				e.ToolWindow.SetDockLayoutManager(this);
				e.ToolWindow.BindingContext = this.DockHost.BindingContext;
				e.ToolWindow.ResumeSizeChanged();
			}
		}

		/// <summary>
		/// Detaches the removed ToolWindow from its owner, again on the main manager only.
		/// </summary>
		private void m_toolWindows_ToolWindowRemoved(object sender, ToolWindowEventArgs e)
		{
			if (this.IsMainManager)
			{
				e.ToolWindow.SetDockLayoutManager(null);
			}
		}

		/// <summary>
		/// Walks down the Z-order from hWnd with GetWindow(GW_HWNDNEXT) until it finds a visible
		/// window or a zero handle; a zero input returns zero at once.
		/// </summary>
		internal static IntPtr GetNextVisibleWindow(IntPtr hWnd)
		{
			while (hWnd != IntPtr.Zero)
			{
				hWnd = User32.GetWindow(hWnd, DockLayoutManager.GW_HWNDNEXT);
				if (User32.IsWindowVisible(hWnd))
				{
					break;
				}
			}
			return hWnd;
		}

		/// <summary>
		/// Skips the given top window and searches the visible windows beneath it in Z-order for a
		/// control at pt. If the next visible window is not a WinForms control the search stops and
		/// returns null; if it is one but nothing matches, the search continues below it.
		/// </summary>
		internal static Control GetControlFromPoint(IntPtr topWindowHandle, Point pt, Type controlType)
		{
			if (topWindowHandle != IntPtr.Zero)
			{
				IntPtr nextWindowHandle = DockLayoutManager.GetNextVisibleWindow(topWindowHandle);
				Control nextWindow = Control.FromHandle(nextWindowHandle);
				if (nextWindow != null)
				{
					Control control = DockLayoutManager.GetChildControlFromPoint(nextWindow, pt, controlType);
					if (control == null)
					{
						control = DockLayoutManager.GetControlFromPoint(nextWindowHandle, pt, controlType);
					}
					return control;
				}
			}
			return null;
		}

		/// <summary>
		/// True when typeToValidate equals targetType or has it as a base class above Control;
		/// Control and its ancestors are never compared. Example: a type derived from Panel matches
		/// Panel, but does not match Control.
		/// </summary>
		private static bool ValidateType(Type typeToValidate, Type targetType)
		{
			bool isMatch = typeToValidate == targetType;
			if (!isMatch)
			{
				Type controlType = typeof(Control);
				for (Type baseType = typeToValidate.BaseType; baseType != null && baseType != controlType; baseType = baseType.BaseType)
				{
					isMatch = (baseType == targetType);
					if (isMatch)
					{
						break;
					}
				}
			}
			return isMatch;
		}

		/// <summary>
		/// pt is in screen coordinates. For a child control it is converted into the parent's
		/// client space and compared with Bounds; for a top-level control Bounds is already in
		/// screen space and pt is used as is.
		/// </summary>
		internal static bool ContainsPoint(Control control, Point pt)
		{
			if (control.Parent != null)
			{
				Point point = control.Parent.PointToClient(pt);
				if (control.Bounds.Contains(point))
				{
					return true;
				}
			}
			else if (control.Bounds.Contains(pt))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Depth-first hit test returning the deepest visible control under pt. It stops descending
		/// at a control whose type matches controlType, and a null controlType always descends.
		/// Children are tried in Controls order and the first that contains the point wins; if no
		/// child does, the parent itself is returned even when its type does not match.
		/// </summary>
		internal static Control GetChildControlFromPoint(Control parent, Point pt, Type controlType)
		{
			Control result = null;
			if (DockLayoutManager.ContainsPoint(parent, pt) && parent.Visible)
			{
				result = parent;
				bool isValidType = DockLayoutManager.ValidateType(parent.GetType(), controlType);
				if (controlType == null || (!isValidType && parent.Controls.Count > 0))
				{
					int i = 0;
					int count = parent.Controls.Count;
					while (i < count)
					{
						Control child = parent.Controls[i];
						if (child != null)
						{
							Control childAtPoint = DockLayoutManager.GetChildControlFromPoint(child, pt, controlType);
							if (childAtPoint != null)
							{
								result = childAtPoint;
								break;
							}
						}
						i++;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// True while any SuspendLayout call is still unpaired.
		/// </summary>
		internal bool IsLayoutSuspended
		{
			get
			{
				return this.m_suspendLayoutCount != 0;
			}
		}

		/// <summary>
		/// True only inside a layout pass; UpdateLayout uses it to refuse re-entry.
		/// </summary>
		internal bool IsPerformingLayout
		{
			get
			{
				return this.m_performingLayout;
			}
		}

		/// <summary>
		/// Raised only by an outermost suspend that asks for it; the internal tree edits suspend
		/// without raising it.
		/// </summary>
		internal event EventHandler LayoutSuspended
		{
			add
			{
				this.AddEventHandler(DockLayoutManager.LayoutSuspendedEventKey, value);
			}
			remove
			{
				this.RemoveEventHandler(DockLayoutManager.LayoutSuspendedEventKey, value);
			}
		}

		/// <summary>
		/// Raised when a resume brings the count to zero with a layout requested, before the layout
		/// pass runs.
		/// </summary>
		internal event EventHandler LayoutResumed
		{
			add
			{
				this.AddEventHandler(DockLayoutManager.LayoutResumedEventKey, value);
			}
			remove
			{
				this.RemoveEventHandler(DockLayoutManager.LayoutResumedEventKey, value);
			}
		}

		/// <summary>
		/// Forwards the size to the docked window's layout node; a window with no registered node
		/// throws an internal error.
		/// </summary>
		internal void SetDockedWindowSize(DockedWindow dockedWindow, Size size)
		{
			if (dockedWindow == null)
			{
				throw new ArgumentNullException("dockedWindow");
			}
			DockLayoutDockedWindow dockLayoutDockedWindow = (DockLayoutDockedWindow)this.m_layouts[dockedWindow];
			if (dockLayoutDockedWindow == null)
			{
				throw new DockingWindowsInternalException("Could not retrieve the DockLayoutDockedWindow object associated with the specified DockedWindow.");
			}
			dockLayoutDockedWindow.SetSize(size);
		}

		/// <summary>
		/// Starts from the dock host's client rectangle. Only when the client host is an MdiClient
		/// are the visible Left, Right, Top and Bottom docked controls subtracted; Fill and None
		/// controls are ignored. Example: an 800x600 host with a visible Top control 30 high gives
		/// Y=30 and Height=570.
		/// </summary>
		private Rectangle GetDockHostRectangleMinusDockedControls()
		{
			if (this.DockHost == null)
			{
				return Rectangle.Empty;
			}
			Rectangle rectangle = this.DockHost.ClientRectangle;
			if (this.m_clientHostIsMdiClient)
			{
				for (int i = this.DockHost.Controls.Count - 1; i >= 0; i--)
				{
					Control control = this.DockHost.Controls[i];
					if (control.Visible)
					{
						switch (control.Dock)
						{
						case DockStyle.Left:
							rectangle.X += control.Width;
							rectangle.Width -= control.Width;
							break;
						case DockStyle.Right:
							rectangle.Width -= control.Width;
							break;
						case DockStyle.Top:
							rectangle.Y += control.Height;
							rectangle.Height -= control.Height;
							break;
						case DockStyle.Bottom:
							rectangle.Height -= control.Height;
							break;
						}
					}
				}
			}
			return rectangle;
		}

		/// <summary>
		/// The root's laid-out bounds when the root exists and is visible; otherwise the host area
		/// computed by GetDockHostRectangleMinusDockedControls.
		/// </summary>
		internal Rectangle DockRectangle
		{
			get
			{
				if (this.m_rootLayout == null)
				{
					return this.GetDockHostRectangleMinusDockedControls();
				}
				if (!this.m_rootLayout.Visible)
				{
					return this.GetDockHostRectangleMinusDockedControls();
				}
				return this.m_rootLayout.LaidOutBounds;
			}
		}

		/// <summary>
		/// AddDockedWindow and RemoveDockedWindow pass false so that their structural edits do not
		/// raise LayoutSuspended.
		/// </summary>
		private void SuspendLayout(bool raiseSuspendedEvent)
		{
			this.m_suspendLayoutCount++;
			if (this.m_suspendLayoutCount == 1 && raiseSuspendedEvent)
			{
				this.RaiseEvent(DockLayoutManager.LayoutSuspendedEventKey, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Extra calls at zero are ignored. m_bIsResumingLayout is set only around this final
		/// layout, so UpdateLayout re-lays out each ToolWindow's parent group on this path alone.
		/// </summary>
		private void ResumeLayout(bool performLayout)
		{
			if (this.m_suspendLayoutCount > 0)
			{
				this.m_suspendLayoutCount--;
				if (this.m_suspendLayoutCount == 0 && performLayout)
				{
					this.m_bIsResumingLayout = true;
					this.RaiseEvent(DockLayoutManager.LayoutResumedEventKey, EventArgs.Empty);
					this.UpdateLayout();
					this.m_bIsResumingLayout = false;
				}
			}
		}

		/// <summary>
		/// Skips work while suspended or when the dock host is missing or hidden; otherwise runs a
		/// layout pass that applies the bounds.
		/// </summary>
		internal void UpdateLayout()
		{
			if (this.m_suspendLayoutCount != 0)
			{
				return;
			}
			if (this.m_dockHost == null || !this.m_dockHost.Visible)
			{
				return;
			}
			this.UpdateLayout(true);
		}

		/// <summary>
		/// Runs one layout pass and returns the computed bounds in a DockLayoutContext; with
		/// applyLayout false, as in drag previews, bounds are computed but not applied. An empty
		/// context is returned while suspended, during a pass already running, or with no root.
		/// </summary>
		private DockLayoutContext UpdateLayout(bool applyLayout)
		{
			if (this.m_suspendLayoutCount != 0)
			{
				return new DockLayoutContext(applyLayout);
			}
			if (this.m_performingLayout)
			{
				return new DockLayoutContext(applyLayout);
			}
			if (this.m_rootLayout == null)
			{
				return new DockLayoutContext(applyLayout);
			}
			DockLayoutGroup dockLayoutGroup = null;
			this.m_performingLayout = true;
			DockLayoutContext result;
			try
			{
				ILayoutable layoutable;
				// With an auto-hide frame, the frame is laid out first and becomes the outer
				// layoutable wrapping the root.
				if (this.m_autoHideFrameLayout != null)
				{
					this.m_autoHideFrameLayout.UpdateLayout();
					layoutable = this.m_autoHideFrameLayout;
					this.m_autoHideFrameLayout.RootLayout = this.m_rootLayout;
					if (this.ToolWindows != null)
					{
						dockLayoutGroup = (this.m_rootLayout as DockLayoutGroup);
						if (dockLayoutGroup != null)
						{
							bool hasVisibleChild = false;
							foreach (DockLayoutable dockLayoutable in dockLayoutGroup.Children)
							{
								if (dockLayoutable != null && dockLayoutable.Visible)
								{
									hasVisibleChild = true;
									break;
								}
							}
							// A root group with no visible child gets the virtual layoutable added
							// for this pass only; the finally block removes it again.
							if (!hasVisibleChild && !dockLayoutGroup.Children.Contains(this.m_virtualLayoutable))
							{
								dockLayoutGroup.Children.Add(this.m_virtualLayoutable);
							}
						}
					}
				}
				else
				{
					layoutable = this.m_rootLayout;
				}
				// ToolWindow size-changed notifications are suspended for the pass and resumed
				// once the bounds are applied.
				ArrayList suspendedToolWindows = new ArrayList();
				if (this.ToolWindows != null && this.ToolWindows.Count > 0)
				{
					foreach (ToolWindow toolWindow in this.ToolWindows)
					{
						toolWindow.SuspendSizeChanged();
						suspendedToolWindows.Add(toolWindow);
					}
				}
				DockLayoutContext dockLayoutContext = new DockLayoutContext(applyLayout);
				// Layout fills the host area minus docked siblings, not DockRectangle, which reads
				// the root's laid-out bounds.
				Layouter.AutoLayout(dockLayoutContext, layoutable, this.GetDockHostRectangleMinusDockedControls());
				if (applyLayout)
				{
					this.UpdateAutoHideWindowsLayout();
					this.ApplyAutoHidePositions();
					// Parent groups are re-laid out only during a resume from a zero suspend
					// count.
					if (this.m_bIsResumingLayout)
					{
						foreach (ToolWindow toolWindow in this.ToolWindows)
						{
							if (toolWindow.IsValidParentGroup)
							{
								toolWindow.ParentGroup.Layout();
							}
						}
					}
				}
				if (suspendedToolWindows.Count > 0)
				{
					foreach (ToolWindow suspendedToolWindow in suspendedToolWindows)
					{
						suspendedToolWindow.ResumeSizeChanged();
					}
				}
				result = dockLayoutContext;
			}
			finally
			{
				if (dockLayoutGroup != null && dockLayoutGroup.Children.Contains(this.m_virtualLayoutable))
				{
					dockLayoutGroup.Children.Remove(this.m_virtualLayoutable);
				}
				this.m_performingLayout = false;
			}
			return result;
		}

		/// <summary>
		/// m_layouts maps each Control to its layout node; registering a control twice throws, so
		/// every control has at most one node.
		/// </summary>
		private void RegisterDockLayoutControl(DockLayoutControl controlLayout)
		{
			if (controlLayout == null)
			{
				throw new ArgumentNullException("controlLayout");
			}
			Control control = controlLayout.Control;
			if (control == null)
			{
				throw new DockingWindowsInternalException("A DockLayoutControl should always have a non-null Control.");
			}
			if (this.m_layouts.Contains(control))
			{
				throw new InvalidOperationException("An attempt was made to register a DockLayoutControl that is already in the current layouts hashtable.");
			}
			this.m_layouts.Add(control, controlLayout);
		}

		/// <summary>
		/// Unregistering a control that has no node throws; callers detach the node from the tree
		/// separately.
		/// </summary>
		private void UnregisterDockLayoutControl(DockLayoutControl controlLayout)
		{
			if (controlLayout == null)
			{
				throw new ArgumentNullException("controlLayout");
			}
			Control control = controlLayout.Control;
			if (control == null)
			{
				throw new DockingWindowsInternalException("A DockLayoutControl should always have a non-null Control.");
			}
			if (!this.m_layouts.Contains(control))
			{
				throw new InvalidOperationException("An attempt was made to unregister a DockLayoutControl that is not in the current layouts hashtable.");
			}
			this.m_layouts.Remove(control);
		}

		/// <summary>
		/// Left and Right dock side by side, giving a Horizontal group; Top and Bottom stack,
		/// giving a Vertical one. Group or any other value throws.
		/// </summary>
		private static Orientation GetOrientationFromPosition(DockPosition position)
		{
			if (position == DockPosition.Left || position == DockPosition.Right)
			{
				return Orientation.Horizontal;
			}
			if (position == DockPosition.Top || position == DockPosition.Bottom)
			{
				return Orientation.Vertical;
			}
			throw new ArgumentOutOfRangeException("position", position, "The specified position is not a valid DockPosition enum value.");
		}

		/// <summary>
		/// The dock host's own Layout event also triggers a pass, which m_performingLayout blocks
		/// while one is already running.
		/// </summary>
		private void m_dockHost_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			this.UpdateLayout();
		}

		internal AutoHideWindow CurrentVisibleAutoHideWindow
		{
			get
			{
				return this.m_currentVisibleAutoHideWindow;
			}
		}

		/// <summary>
		/// Records the requested window and stops the timer. With useDelay the switch happens after
		/// ShowHideDelay milliseconds, so a newer request within that time replaces this one;
		/// without delay, or before RuntimeInitialize has created the timer, it switches at once.
		/// </summary>
		internal void SetCurrentVisibleAutoHideWindow(AutoHideWindow autoHideWindow, bool useDelay)
		{
			this.m_delayedCurrentVisibleAutoHideWindow = autoHideWindow;
			if (this.m_autoHideDelayTimer != null)
			{
				this.m_autoHideDelayTimer.Stop();
			}
			if (useDelay && this.m_autoHideDelayTimer != null)
			{
				this.m_autoHideDelayTimer.Interval = this.AutoHideFrameAppearance.ShowHideDelay;
				this.m_autoHideDelayTimer.Start();
				return;
			}
			this.DelayedSetCurrentVisibleAutoHideWindow();
		}

		private void m_autoHideDelayTimer_Tick(object sender, EventArgs e)
		{
			this.m_autoHideDelayTimer.Stop();
			this.DelayedSetCurrentVisibleAutoHideWindow();
		}

		/// <summary>
		/// Does nothing when the requested window is already current and not collapsed, or when
		/// both are null. Otherwise it collapses the current window and expands the requested one,
		/// so requesting the current but collapsed window collapses and then re-expands it.
		/// </summary>
		private void DelayedSetCurrentVisibleAutoHideWindow()
		{
			AutoHideWindow delayedCurrentVisibleAutoHideWindow = this.m_delayedCurrentVisibleAutoHideWindow;
			if (this.m_currentVisibleAutoHideWindow == delayedCurrentVisibleAutoHideWindow && (delayedCurrentVisibleAutoHideWindow == null || !delayedCurrentVisibleAutoHideWindow.Collapsed))
			{
				return;
			}
			if (this.m_currentVisibleAutoHideWindow != null)
			{
				this.m_currentVisibleAutoHideWindow.Collapse();
			}
			this.m_currentVisibleAutoHideWindow = delayedCurrentVisibleAutoHideWindow;
			if (this.m_currentVisibleAutoHideWindow != null)
			{
				this.m_currentVisibleAutoHideWindow.Expand();
			}
		}

		/// <summary>
		/// Null until RuntimeInitialize has built the auto-hide frame.
		/// </summary>
		internal AutoHideAnchor GetAnchor(AutoHidePosition position)
		{
			if (this.m_autoHideFrameLayout == null)
			{
				return null;
			}
			return this.m_autoHideFrameLayout.GetAnchor(position);
		}

		internal void OnAutoHideFrameLayoutPropertyChanged()
		{
			this.UpdateLayout();
		}

		internal void OnAutoHideFrameVisualPropertyChanged()
		{
			if (this.m_autoHideFrameLayout != null)
			{
				this.m_autoHideFrameLayout.UpdateAnchorVisuals();
			}
		}

		/// <summary>
		/// Sizes each auto-hide window on the dock host as a strip along its side of the dock
		/// rectangle, using the selected ToolWindow's AutoHideSize for the thickness. Example: a
		/// dock rectangle spanning X 0 to 1000 with Right and AutoHideSize.Width 200 gives X=800,
		/// Width=200 at full height. Windows without a selected ToolWindow keep their bounds.
		/// </summary>
		private void UpdateAutoHideWindowsLayout()
		{
			if (this.m_autoHideFrameLayout == null)
			{
				return;
			}
			if (this.m_dockHost == null)
			{
				return;
			}
			Rectangle dockRectangle = this.DockRectangle;
			foreach (object child in this.m_dockHost.Controls)
			{
				AutoHideWindow autoHideWindow = child as AutoHideWindow;
				if (autoHideWindow != null && autoHideWindow.SelectedToolWindow != null)
				{
					Rectangle rect = dockRectangle;
					switch (autoHideWindow.AutoHidePosition)
					{
					case AutoHidePosition.Left:
						rect.Width = autoHideWindow.SelectedToolWindow.AutoHideSize.Width;
						break;
					case AutoHidePosition.Top:
						rect.Height = autoHideWindow.SelectedToolWindow.AutoHideSize.Height;
						break;
					case AutoHidePosition.Right:
						rect.Width = autoHideWindow.SelectedToolWindow.AutoHideSize.Width;
						rect.X = dockRectangle.Right - rect.Width;
						break;
					case AutoHidePosition.Bottom:
						rect.Height = autoHideWindow.SelectedToolWindow.AutoHideSize.Height;
						rect.Y = dockRectangle.Bottom - rect.Height;
						break;
					default:
						throw new DockingWindowsInternalException("An unexpected AutoHidePosition enum value was encountered.");
					}
					autoHideWindow.Bounds = rect;
				}
			}
		}

		/// <summary>
		/// Main manager only. Walks up from the client host node: in each ancestor group, siblings
		/// before it get Left (horizontal group) or Top (vertical), siblings after it get Right or
		/// Bottom, and nested groups inherit the side. Example: a horizontal root [A, ClientHost,
		/// B] gives A Left and B Right. Windows docked against a target keep the side recorded in
		/// m_htDockedPositions, applied by the second loop.
		/// </summary>
		internal void ApplyAutoHidePositions()
		{
			if (this.m_clientHost == null || !this.IsMainManager)
			{
				return;
			}
			DockLayoutClientHost dockLayoutClientHost = (DockLayoutClientHost)this.m_layouts[this.m_clientHost];
			if (dockLayoutClientHost == null)
			{
				throw new DockingWindowsInternalException("Could not retrieve the DockLayoutClientHost object for the ClientHost.");
			}
			DockLayoutable dockLayoutable = dockLayoutClientHost;
			DockLayoutGroup parentGroup = dockLayoutable.ParentGroup;
			while (parentGroup != null)
			{
				int index = parentGroup.Children.IndexOf(dockLayoutable);
				AutoHidePosition position = (parentGroup.Orientation == Orientation.Horizontal) ? AutoHidePosition.Left : AutoHidePosition.Top;
				this.ApplyAutoHidePosition(parentGroup, 0, index - 1, position);
				position = ((parentGroup.Orientation == Orientation.Horizontal) ? AutoHidePosition.Right : AutoHidePosition.Bottom);
				this.ApplyAutoHidePosition(parentGroup, index + 1, parentGroup.Children.Count - 1, position);
				dockLayoutable = parentGroup;
				parentGroup = dockLayoutable.ParentGroup;
			}
			foreach (DictionaryEntry dictionaryEntry in this.m_layouts)
			{
				ArrayList dockedLayouts = this.m_htDockedGroups[dictionaryEntry.Value] as ArrayList;
				if (dockedLayouts != null && dockedLayouts.Count > 0)
				{
					int i = 0;
					while (i < dockedLayouts.Count)
					{
						DockLayoutDockedWindow dockLayoutDockedWindow = dockedLayouts[i] as DockLayoutDockedWindow;
						if (dockLayoutDockedWindow != null)
						{
							DockedWindow dockedWindow = dockLayoutDockedWindow.Control;
							if (dockedWindow != null)
							{
								dockedWindow.SetAutoHidePosition((AutoHidePosition)this.m_htDockedPositions[dockLayoutDockedWindow]);
							}
						}
						i++;
					}
				}
			}
		}

		/// <summary>
		/// Assigns position to each docked window in the inclusive index range unless it appears in
		/// any recorded dependent list, and recurses into nested groups with the same side. An
		/// empty range (start above end) does nothing.
		/// </summary>
		private void ApplyAutoHidePosition(DockLayoutGroup group, int startIndex, int endIndex, AutoHidePosition position)
		{
			for (int i = startIndex; i <= endIndex; i++)
			{
				DockLayoutable dockLayoutable = group.Children[i];
				DockLayoutDockedWindow dockLayoutDockedWindow = dockLayoutable as DockLayoutDockedWindow;
				if (dockLayoutDockedWindow != null)
				{
					bool hasRecordedPosition = false;
					foreach (DictionaryEntry dictionaryEntry in this.m_layouts)
					{
						ArrayList dockedLayouts = this.m_htDockedGroups[dictionaryEntry.Value] as ArrayList;
						if (dockedLayouts != null && dockedLayouts.Count > 0)
						{
							int j = 0;
							while (j < dockedLayouts.Count)
							{
								if ((dockedLayouts[j] as DockLayoutDockedWindow) == dockLayoutDockedWindow)
								{
									hasRecordedPosition = true;
									break;
								}
								j++;
							}
						}
					}
					if (!hasRecordedPosition)
					{
						dockLayoutDockedWindow.Control.SetAutoHidePosition(position);
					}
				}
				else
				{
					DockLayoutGroup dockLayoutGroup = dockLayoutable as DockLayoutGroup;
					if (dockLayoutGroup != null)
					{
						this.ApplyAutoHidePosition(dockLayoutGroup, 0, dockLayoutGroup.Children.Count - 1, position);
					}
				}
			}
		}

		/// <summary>
		/// Maps a DockPosition to the matching AutoHidePosition and returns false, leaving Left,
		/// for Group or any other value.
		/// </summary>
		private bool GetAutoHidePos(DockPosition pos, ref AutoHidePosition hidePos)
		{
			hidePos = AutoHidePosition.Left;
			switch (pos)
			{
			case DockPosition.Left:
				hidePos = AutoHidePosition.Left;
				break;
			case DockPosition.Bottom:
				hidePos = AutoHidePosition.Bottom;
				break;
			case DockPosition.Top:
				hidePos = AutoHidePosition.Top;
				break;
			case DockPosition.Right:
				hidePos = AutoHidePosition.Right;
				break;
			default:
				return false;
			}
			return true;
		}

		/// <summary>
		/// Only a group root can contain splitters.
		/// </summary>
		private void RemoveSplitters()
		{
			DockLayoutGroup dockLayoutGroup = this.m_rootLayout as DockLayoutGroup;
			if (dockLayoutGroup == null)
			{
				return;
			}
			this.RemoveSplitters(dockLayoutGroup);
		}

		/// <summary>
		/// Strips every splitter node, detaches its control from the dock host and unregisters it.
		/// Iterating backwards keeps RemoveAt from shifting indexes not yet visited.
		/// </summary>
		private void RemoveSplitters(DockLayoutGroup group)
		{
			if (group == null)
			{
				throw new ArgumentNullException("group");
			}
			for (int i = group.Children.Count - 1; i >= 0; i--)
			{
				DockLayoutable dockLayoutable = group.Children[i];
				DockLayoutSplitter dockLayoutSplitter = dockLayoutable as DockLayoutSplitter;
				if (dockLayoutSplitter != null)
				{
					group.Children.RemoveAt(i);
					dockLayoutSplitter.Control.Parent = null;
					this.UnregisterDockLayoutControl(dockLayoutSplitter);
				}
				else
				{
					DockLayoutGroup dockLayoutGroup = dockLayoutable as DockLayoutGroup;
					if (dockLayoutGroup != null)
					{
						this.RemoveSplitters(dockLayoutGroup);
					}
				}
			}
		}

		/// <summary>
		/// Only a group root gets splitters.
		/// </summary>
		private void AddSplitters()
		{
			DockLayoutGroup dockLayoutGroup = this.m_rootLayout as DockLayoutGroup;
			if (dockLayoutGroup == null)
			{
				return;
			}
			this.AddSplitters(dockLayoutGroup);
		}

		/// <summary>
		/// Inserts a new splitter between each pair of adjacent children, scanning from the end so
		/// an insert at i+1 does not disturb indexes still to visit. Example: [A, B, C] becomes [A,
		/// S, B, S, C], and a single child gets none. Callers in this class remove splitters before
		/// restructuring the tree and add them back afterwards.
		/// </summary>
		private void AddSplitters(DockLayoutGroup group)
		{
			if (group == null)
			{
				throw new ArgumentNullException("group");
			}
			bool isLast = true;
			for (int i = group.Children.Count - 1; i >= 0; i--)
			{
				DockLayoutable dockLayoutable = group.Children[i];
				if (!isLast)
				{
					DockLayoutSplitter dockLayoutSplitter = new DockLayoutSplitter(this);
					this.RegisterDockLayoutControl(dockLayoutSplitter);
					dockLayoutSplitter.Control.Parent = this.m_dockHost;
					group.Children.Insert(i + 1, dockLayoutSplitter);
					dockLayoutSplitter.ParentGroup = group;
				}
				DockLayoutGroup dockLayoutGroup = dockLayoutable as DockLayoutGroup;
				if (dockLayoutGroup != null)
				{
					this.AddSplitters(dockLayoutGroup);
				}
				isLast = false;
			}
		}

		internal FloatingWindow DraggedWindow
		{
			get
			{
				return this.m_draggedWindow;
			}
			set
			{
				if (this.m_draggedWindow != value)
				{
					this.m_draggedWindow = value;
				}
			}
		}

		/// <summary>
		/// When true, a drag that finds no docking point on a target falls back to testing the
		/// edges of the whole dock rectangle.
		/// </summary>
		internal bool HitTestOutside
		{
			get
			{
				return this.m_hitTestOutside;
			}
			set
			{
				this.m_hitTestOutside = value;
			}
		}

		/// <summary>
		/// Returns this for a main manager; assigning this manager to itself clears the link and
		/// makes it a main manager.
		/// </summary>
		internal DockLayoutManager MainDockManager
		{
			get
			{
				if (this.m_mainDockLayoutManager != null)
				{
					return this.m_mainDockLayoutManager;
				}
				return this;
			}
			set
			{
				this.m_mainDockLayoutManager = ((this == value) ? null : value);
			}
		}

		internal bool IsMainManager
		{
			get
			{
				return this.m_mainDockLayoutManager == null;
			}
		}

		/// <summary>
		/// m_properties is created on first set and dropped when it becomes empty, so a manager
		/// with all defaults carries no table.
		/// </summary>
		private object GetPropertyValue(object key)
		{
			if (this.m_properties != null)
			{
				return this.m_properties[key];
			}
			return null;
		}

		private void SetPropertyValue(object key, object value)
		{
			if (this.m_properties == null)
			{
				this.m_properties = new LightHashtable();
			}
			this.m_properties[key] = value;
		}

		private void RemovePropertyValue(object key)
		{
			if (this.m_properties == null)
			{
				return;
			}
			this.m_properties.Remove(key);
			if (this.m_properties.Count == 0)
			{
				this.m_properties = null;
			}
		}

		/// <summary>
		/// Presence of the key, not its value, decides ShouldSerialize and whether a Reset raises
		/// an event.
		/// </summary>
		private bool IsPropertyDefined(object key)
		{
			return this.m_properties != null && this.m_properties.IndexOf(key) != -1;
		}

		/// <summary>
		/// Delegate.Combine with no stored delegate yields the handler itself.
		/// </summary>
		private void AddEventHandler(object eventKey, Delegate handler)
		{
			if (this.m_events == null)
			{
				this.m_events = new LightHashtable();
			}
			this.m_events[eventKey] = Delegate.Combine((Delegate)this.m_events[eventKey], handler);
		}

		/// <summary>
		/// Removing the last handler stores null, which RaiseEvent skips.
		/// </summary>
		private void RemoveEventHandler(object eventKey, Delegate handler)
		{
			if (this.m_events == null)
			{
				return;
			}
			this.m_events[eventKey] = Delegate.Remove((Delegate)this.m_events[eventKey], handler);
		}

		/// <summary>
		/// Invokes the combined delegate with (this, e) through DynamicInvoke, so an exception
		/// thrown by a handler arrives wrapped in TargetInvocationException.
		/// </summary>
		private void RaiseEvent(object eventKey, EventArgs e)
		{
			if (this.m_events == null)
			{
				return;
			}
			Delegate eventDelegate = (Delegate)this.m_events[eventKey];
			if (eventDelegate != null)
			{
				eventDelegate.DynamicInvoke(new object[]
				{
					this,
					e
				});
			}
		}

		/// <summary>
		/// Keeps every ToolWindow's BindingContext in step with the dock host's; only the main
		/// manager does this.
		/// </summary>
		private void m_dockHost_BindingContextChanged(object sender, EventArgs e)
		{
			if (this.IsMainManager)
			{
				foreach (ToolWindow toolWindow in this.ToolWindows)
				{
					toolWindow.BindingContext = this.m_dockHost.BindingContext;
				}
			}
		}

		private void m_dockHost_ParentChanged(object sender, EventArgs e)
		{
			this.FindDockHostForm();
		}

		/// <summary>
		/// Moves the Activated and Deactivate subscriptions to the dock host's current form. An
		/// unchanged form does nothing, and a null form leaves no subscription.
		/// </summary>
		private void FindDockHostForm()
		{
			if (this.m_dockHost == null)
			{
				return;
			}
			Form form = this.m_dockHost.FindForm();
			if (form == this.m_dockHostForm)
			{
				return;
			}
			if (this.m_dockHostForm != null)
			{
				this.m_dockHostForm.Activated -= this.m_dockHostForm_Activated;
				this.m_dockHostForm.Deactivate -= this.m_dockHostForm_Deactivate;
			}
			this.m_dockHostForm = form;
			if (this.m_dockHostForm != null)
			{
				this.m_dockHostForm.Activated += this.m_dockHostForm_Activated;
				this.m_dockHostForm.Deactivate += this.m_dockHostForm_Deactivate;
			}
		}

		/// <summary>
		/// Intercepts message 165 with WParam 2 when it targets an MdiChildWindow: it shows this
		/// manager's context menu at the mouse position and consumes the message. Every other
		/// message passes through; each manager is its own filter, so each one inspects every
		/// message.
		/// </summary>
		bool IMessageFilter.PreFilterMessage(ref Message m)
		{
			bool result = false;
			if (m.Msg == 165 && m.WParam.ToInt32() == 2)
			{
				Control control = Control.FromHandle(m.HWnd);
				if (control is MdiChildWindow)
				{
					Point mousePosition = Control.MousePosition;
					this.ContextMenu.Show(control, mousePosition);
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Created on first use; MdiEnabled is recomputed on every access from whether the dock
		/// host's form is an MDI container.
		/// </summary>
		internal ContextMenuHelper ContextMenu
		{
			get
			{
				if (this.m_contextMenu == null)
				{
					this.m_contextMenu = new ContextMenuHelper(this);
				}
				this.m_contextMenu.MdiEnabled = (this.DockHost != null && this.DockHost.FindForm().IsMdiContainer);
				return this.m_contextMenu;
			}
		}

		/// <summary>
		/// Given the control under the cursor, returns the drop target and a screen-space preview
		/// rectangle for the DockPosition carried in info. Over the client host, Group previews the
		/// whole client area and any other position previews the bounds a docked window would get;
		/// over an IDockTarget the dockable must accept it through CanDockTo. Anything else yields
		/// DockLayoutDragInfo.Empty.
		/// </summary>
		internal DockLayoutDragInfo DraggingDockableWindow(Control childAtPoint, DragInfo info)
		{
			DockPosition dockPosition = info.DockPosition;
			IDockable dockableWindow = info.DockableWindow;
			DockLayoutDragInfo result = DockLayoutDragInfo.Empty;
			Rectangle inRect = Rectangle.Empty;
			if (childAtPoint != null)
			{
				if (childAtPoint == this.m_clientHost)
				{
					if (dockPosition != DockPosition.Group)
					{
						inRect = this.GetDragDockedBounds(childAtPoint, dockPosition);
					}
					else
					{
						inRect = childAtPoint.RectangleToScreen(childAtPoint.ClientRectangle);
					}
					result = new DockLayoutDragInfo(childAtPoint, inRect, dockPosition);
				}
				else
				{
					IDockTarget dockTarget = childAtPoint as IDockTarget;
					if (dockTarget != null && dockableWindow.CanDockTo(childAtPoint))
					{
						if (dockPosition == DockPosition.Group)
						{
							// Bounds is relative to the parent, so the parent converts it to
							// screen coordinates.
							inRect = childAtPoint.Parent.RectangleToScreen(childAtPoint.Bounds);
						}
						else
						{
							inRect = this.GetDragDockedBounds(childAtPoint, dockPosition);
						}
						result = new DockLayoutDragInfo(childAtPoint, inRect, dockPosition);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Finds the control under the mouse: for a floating window being dragged, it searches
		/// beneath that window in Z-order, preferring a DockedWindow and then info.ClientHostType;
		/// otherwise it uses WindowFromPoint. It then walks up the parents until a control is an
		/// IDockTarget or is, or contains, a registered host, and lets that manager build the
		/// result.
		/// </summary>
		internal static DockLayoutDragInfo DraggingDockableWindow(DragInfo info)
		{
			IDockable dockableWindow = info.DockableWindow;
			Point mousePosition = info.MousePosition;
			if (dockableWindow == null)
			{
				throw new ArgumentNullException("dockableWindow");
			}
			IntPtr hwndOfPoint = IntPtr.Zero;
			FloatingWindow floatingWindow = dockableWindow as FloatingWindow;
			Control control = null;
			if (floatingWindow != null && floatingWindow.ShouldDrag)
			{
				control = DockLayoutManager.GetControlFromPoint(floatingWindow.Handle, mousePosition, typeof(DockedWindow));
				if (control == null)
				{
					control = DockLayoutManager.GetControlFromPoint(floatingWindow.Handle, mousePosition, info.ClientHostType);
				}
			}
			else
			{
				User32.POINT at = User32.POINT.FromPoint(mousePosition);
				hwndOfPoint = User32.WindowFromPoint(at);
				control = ((hwndOfPoint == IntPtr.Zero) ? null : Control.FromHandle(hwndOfPoint));
			}
			DockLayoutManager dockLayoutManager = null;
			while (control != null)
			{
				IDockTarget dockTarget = control as IDockTarget;
				if (dockTarget != null)
				{
					dockLayoutManager = dockTarget.DockLayoutManager;
					break;
				}
				dockLayoutManager = DockLayoutManager.GetDockLayoutManager(control);
				if (dockLayoutManager != null)
				{
					break;
				}
				control = control.Parent;
			}
			DockLayoutDragInfo result = DockLayoutDragInfo.Empty;
			if (dockLayoutManager != null)
			{
				result = dockLayoutManager.DraggingDockableWindow(control, info);
			}
			return result;
		}

		/// <summary>
		/// Variant that works out the DockPosition from the mouse location instead of taking it
		/// from a DragInfo, searching beneath a dragged floating window with no type filter.
		/// </summary>
		internal static DockLayoutDragInfo DraggingDockableWindow(IDockable dockableWindow, Point mousePosition)
		{
			if (dockableWindow == null)
			{
				throw new ArgumentNullException("dockableWindow");
			}
			User32.POINT at = User32.POINT.FromPoint(mousePosition);
			IntPtr hwndOfPoint = IntPtr.Zero;
			FloatingWindow floatingWindow = dockableWindow as FloatingWindow;
			Control control;
			if (floatingWindow != null && floatingWindow.ShouldDrag)
			{
				control = DockLayoutManager.GetControlFromPoint(floatingWindow.Handle, mousePosition, null);
			}
			else
			{
				hwndOfPoint = User32.WindowFromPoint(at);
				control = ((hwndOfPoint == IntPtr.Zero) ? null : Control.FromHandle(hwndOfPoint));
			}
			DockLayoutManager dockLayoutManager = null;
			while (control != null)
			{
				IDockTarget dockTarget = control as IDockTarget;
				if (dockTarget != null)
				{
					dockLayoutManager = dockTarget.DockLayoutManager;
					break;
				}
				dockLayoutManager = DockLayoutManager.GetDockLayoutManager(control);
				if (dockLayoutManager != null)
				{
					break;
				}
				control = control.Parent;
			}
			if (dockLayoutManager == null)
			{
				return DockLayoutDragInfo.Empty;
			}
			return dockLayoutManager.DraggingDockableWindow(dockableWindow, mousePosition, control);
		}

		/// <summary>
		/// Asks the target for a docking position: over the client host, edge bands of DockMargin
		/// decide; an IDockTarget decides itself and may redirect childAtPoint, but is rejected
		/// unless the dockable can dock to it. If nothing qualifies and HitTestOutside is set, the
		/// edges of the dock rectangle inflated by DockMargin are tested, and a null target then
		/// stands for the layout root.
		/// </summary>
		private DockLayoutDragInfo DraggingDockableWindow(IDockable dockableWindow, Point mousePosition, Control childAtPoint)
		{
			bool isDockingPoint = false;
			DockPosition dockPosition = DockPosition.Group;
			if (childAtPoint != null)
			{
				if (childAtPoint == this.m_clientHost)
				{
					isDockingPoint = this.IsDockingPointHelper(childAtPoint.ClientRectangle, childAtPoint.PointToClient(mousePosition), out dockPosition);
				}
				else
				{
					IDockTarget dockTarget = childAtPoint as IDockTarget;
					if (dockTarget != null)
					{
						isDockingPoint = dockTarget.IsDockingPoint(childAtPoint.PointToClient(mousePosition), ref childAtPoint, out dockPosition);
						if (isDockingPoint && !dockableWindow.CanDockTo(childAtPoint))
						{
							isDockingPoint = false;
						}
					}
				}
			}
			if (!isDockingPoint)
			{
				childAtPoint = null;
				if (this.m_hitTestOutside)
				{
					Rectangle rectangle = this.m_dockHost.RectangleToScreen(this.DockRectangle);
					rectangle.Inflate(this.DockMargin.Width, this.DockMargin.Height);
					isDockingPoint = this.IsDockingPointHelper(rectangle, mousePosition, out dockPosition);
				}
			}
			if (isDockingPoint)
			{
				// Group can only come from a target hit, since the edge helper never reports Group
				// as a docking point, so childAtPoint is non-null here.
				if (dockPosition == DockPosition.Group)
				{
					return new DockLayoutDragInfo(childAtPoint, this.m_dockHost.RectangleToScreen(childAtPoint.Bounds), DockPosition.Group);
				}
				return new DockLayoutDragInfo(childAtPoint, this.GetDragDockedBounds(childAtPoint, dockPosition), dockPosition);
			}
			return DockLayoutDragInfo.Empty;
		}

		/// <summary>
		/// Tests the edges in the order Right, Left, Bottom, Top, so a corner resolves to the
		/// horizontal side first. Example: bounds X=0, Width=200 and a mouse at X=190 give 190
		/// &gt;= 200 - 16, so Right. A point inside but away from every edge, or outside the
		/// bounds, returns false with Group.
		/// </summary>
		internal bool IsDockingPointHelper(Rectangle dockBounds, Point mousePosition, out DockPosition dockPosition)
		{
			if (dockBounds.Contains(mousePosition))
			{
				if (mousePosition.X >= dockBounds.Right - this.DockMargin.Width)
				{
					dockPosition = DockPosition.Right;
					return true;
				}
				if (mousePosition.X <= dockBounds.X + this.DockMargin.Width)
				{
					dockPosition = DockPosition.Left;
					return true;
				}
				if (mousePosition.Y >= dockBounds.Bottom - this.DockMargin.Height)
				{
					dockPosition = DockPosition.Bottom;
					return true;
				}
				if (mousePosition.Y <= dockBounds.Y + this.DockMargin.Height)
				{
					dockPosition = DockPosition.Top;
					return true;
				}
			}
			dockPosition = DockPosition.Group;
			return false;
		}

		/// <summary>
		/// Builds a preview by docking a temporary MovingDockedWindow at the target with
		/// applyLayout false, reading its computed bounds from the returned context, then removing
		/// and disposing it. The bounds are converted from dock-host client to screen coordinates,
		/// and Empty is returned when none were recorded.
		/// </summary>
		internal Rectangle GetDragDockedBounds(Control targetControl, DockPosition position)
		{
			DockedWindow dockedWindow = new MovingDockedWindow(this);
			Rectangle dragBounds = Rectangle.Empty;
			DockLayoutContext layoutContext = this.AddDockedWindow(dockedWindow, targetControl, position, false);
			object storedBounds = layoutContext.ControlBounds[dockedWindow];
			if (storedBounds != null)
			{
				dragBounds = (Rectangle)storedBounds;
				dragBounds = this.m_dockHost.RectangleToScreen(dragBounds);
			}
			this.RemoveDockedWindow(dockedWindow, false);
			dockedWindow.Dispose();
			return dragBounds;
		}

		/// <summary>
		/// Returns the manager registered for the control, else searches its descendants
		/// depth-first. The recursion re-enters the lock, which Monitor allows on the same thread.
		/// </summary>
		private static DockLayoutManager GetDockLayoutManager(Control dockOrClientHost)
		{
			if (dockOrClientHost == null)
			{
				throw new ArgumentNullException("dockOrClientHost");
			}
			lock (DockLayoutManager._activeManagers)
			{
				if (DockLayoutManager._activeManagers.Contains(dockOrClientHost))
				{
					return (DockLayoutManager)DockLayoutManager._activeManagers[dockOrClientHost];
				}
				foreach (Control childControl in dockOrClientHost.Controls)
				{
					DockLayoutManager dockLayoutManager = DockLayoutManager.GetDockLayoutManager(childControl);
					if (dockLayoutManager != null)
					{
						return dockLayoutManager;
					}
				}
			}
			return null;
		}

		internal void AddDockedWindow(DockedWindow dockedWindow, Control targetControl, DockPosition position)
		{
			this.AddDockedWindow(dockedWindow, targetControl, position, true);
		}

		/// <summary>
		/// Inserts dockedWindow next to targetControl, or at an edge of the root when the target is
		/// null or has no node. It inserts before the target for Left and Top and after it for
		/// Right and Bottom, wrapping the target or root in a new group when the orientation
		/// differs. With applyLayout false, as in previews, splitters are neither removed nor
		/// re-added and bounds are not applied.
		/// </summary>
		private DockLayoutContext AddDockedWindow(DockedWindow dockedWindow, Control targetControl, DockPosition position, bool applyLayout)
		{
			if (dockedWindow == null)
			{
				throw new ArgumentNullException("dockedWindow");
			}
			if (position == DockPosition.Group)
			{
				// Docking into a tab group is not handled here; Group always throws.
				throw new DockingWindowsInternalException("DockPosition.Group should be handled in ToolWindow.SetState()");
			}
			// A target control without a layout node is treated as docking against the root.
			if (targetControl != null && !this.m_layouts.Contains(targetControl))
			{
				targetControl = null;
			}
			DockLayoutDockedWindow dockLayoutDockedWindow = new DockLayoutDockedWindow(this, dockedWindow);
			this.RegisterDockLayoutControl(dockLayoutDockedWindow);
			if (this.m_rootLayout == null)
			{
				// With an empty tree the new node becomes the root by itself and a layout pass
				// runs immediately.
				this.m_rootLayout = dockLayoutDockedWindow;
				return this.UpdateLayout(applyLayout);
			}
			Orientation orientationFromPosition = DockLayoutManager.GetOrientationFromPosition(position);
			DockLayoutable dockLayoutable;
			DockLayoutGroup dockLayoutGroup;
			if (targetControl == null)
			{
				dockLayoutable = this.m_rootLayout;
				dockLayoutGroup = (dockLayoutable as DockLayoutGroup);
			}
			else
			{
				dockLayoutable = (DockLayoutable)this.m_layouts[targetControl];
				dockLayoutGroup = dockLayoutable.ParentGroup;
			}
			// Suspends without raising LayoutSuspended; splitters are removed so the tree edits
			// below see only real nodes.
			this.SuspendLayout(false);
			if (applyLayout)
			{
				this.RemoveSplitters();
			}
			try
			{
				if (dockLayoutGroup == null)
				{
					// A target, or root, that has no group gets wrapped in a new group of the
					// required orientation, which becomes the root.
					dockLayoutGroup = new DockLayoutGroup(this, orientationFromPosition);
					dockLayoutable.DockPosition = position;
					dockLayoutGroup.Children.Add(dockLayoutable);
					dockLayoutable.ParentGroup = dockLayoutGroup;
					this.m_rootLayout = dockLayoutGroup;
				}
				else if (dockLayoutGroup.Orientation != orientationFromPosition)
				{
					// Docking across the root's orientation wraps the whole root group in a new
					// root group of the other orientation.
					if (targetControl == null)
					{
						dockLayoutGroup = new DockLayoutGroup(this, orientationFromPosition);
						dockLayoutGroup.Children.Add(dockLayoutable);
						dockLayoutable.ParentGroup = dockLayoutGroup;
						dockLayoutable.DockPosition = position;
						this.m_rootLayout = dockLayoutGroup;
					}
					else
					{
						// The target is swapped for a new group of the required orientation that
						// holds it at the same index, and the new window is recorded as docked
						// against the target so it keeps that side for auto-hide.
						DockLayoutGroup parentGroup = dockLayoutGroup;
						int index = dockLayoutGroup.Children.IndexOf(dockLayoutable);
						parentGroup.Children.Remove(dockLayoutable);
						dockLayoutGroup = new DockLayoutGroup(this, orientationFromPosition);
						dockLayoutable.DockPosition = position;
						ArrayList dockedLayouts = this.m_htDockedGroups[dockLayoutable] as ArrayList;
						if (dockedLayouts == null)
						{
							dockedLayouts = new ArrayList();
						}
						dockedLayouts.Add(dockLayoutDockedWindow);
						this.m_htDockedPositions[dockLayoutDockedWindow] = position;
						this.m_htDockedGroups[dockLayoutable] = dockedLayouts;
						// The new group takes over the target's fixed size and weight, so the
						// parent's distribution is unchanged.
						dockLayoutGroup.FixedSize = dockLayoutable.FixedSize;
						dockLayoutGroup.Weight = dockLayoutable.Weight;
						dockLayoutGroup.Children.Add(dockLayoutable);
						dockLayoutable.ParentGroup = dockLayoutGroup;
						parentGroup.Children.Insert(index, dockLayoutGroup);
						dockLayoutGroup.ParentGroup = parentGroup;
					}
				}
				else
				{
					dockLayoutable.DockPosition = position;
					// Same orientation: the existing group is used, and the docking is recorded
					// against the target for ApplyAutoHidePositions.
					ArrayList dockedLayouts = this.m_htDockedGroups[dockLayoutable] as ArrayList;
					if (dockedLayouts == null)
					{
						dockedLayouts = new ArrayList();
					}
					dockedLayouts.Add(dockLayoutDockedWindow);
					this.m_htDockedPositions[dockLayoutDockedWindow] = position;
					this.m_htDockedGroups[dockLayoutable] = dockedLayouts;
				}
				if (targetControl == null)
				{
					if (position == DockPosition.Left || position == DockPosition.Top)
					{
						dockLayoutGroup.Children.Insert(0, dockLayoutDockedWindow);
					}
					else if (position == DockPosition.Right || position == DockPosition.Bottom)
					{
						dockLayoutGroup.Children.Add(dockLayoutDockedWindow);
					}
				}
				else
				{
					int targetIndex = dockLayoutGroup.Children.IndexOf(dockLayoutable);
					if (position == DockPosition.Left || position == DockPosition.Top)
					{
						dockLayoutGroup.Children.Insert(targetIndex, dockLayoutDockedWindow);
					}
					else if (position == DockPosition.Right || position == DockPosition.Bottom)
					{
						dockLayoutGroup.Children.Insert(targetIndex + 1, dockLayoutDockedWindow);
					}
				}
				dockLayoutDockedWindow.ParentGroup = dockLayoutGroup;
				// A window docked against a control is capped at half of that control's length
				// along the split. Example: a target 600 wide and a fixed width of 400 give 300.
				if (targetControl != null)
				{
					Size size = targetControl.Size;
					Size fixedSize = dockLayoutDockedWindow.FixedSize;
					if (orientationFromPosition == Orientation.Horizontal)
					{
						int halfWidth = size.Width / 2;
						if (fixedSize.Width > halfWidth)
						{
							fixedSize.Width = halfWidth;
						}
					}
					else
					{
						int halfHeight = size.Height / 2;
						if (fixedSize.Height > halfHeight)
						{
							fixedSize.Height = halfHeight;
						}
					}
					dockLayoutDockedWindow.FixedSize = fixedSize;
				}
			}
			catch
			{
				// The new node is unregistered before the exception is rethrown.
				this.UnregisterDockLayoutControl(dockLayoutDockedWindow);
				throw;
			}
			if (applyLayout)
			{
				this.ApplyAutoHidePositions();
				this.AddSplitters();
			}
			// ResumeLayout(false) only lowers the count, so the explicit UpdateLayout below runs
			// the pass and returns its context.
			this.ResumeLayout(false);
			return this.UpdateLayout(applyLayout);
		}

		internal void RemoveDockedWindow(DockedWindow dockedWindow)
		{
			this.RemoveDockedWindow(dockedWindow, true);
		}

		/// <summary>
		/// Drops the node's own recorded side and dependent list, and removes it from every other
		/// node's dependent list.
		/// </summary>
		private void ForgetDockedEntries(DockLayoutable layoutable)
		{
			this.m_htDockedPositions.Remove(layoutable);
			this.m_htDockedGroups.Remove(layoutable);
			foreach (object dockedGroup in this.m_htDockedGroups.Values)
			{
				ArrayList dockedLayouts = dockedGroup as ArrayList;
				if (dockedLayouts != null)
				{
					dockedLayouts.Remove(layoutable);
				}
			}
		}

		/// <summary>
		/// Removes the window's node and collapses degenerate groups. A group left with one child
		/// is replaced by that child, which becomes the root if the group was root; when that child
		/// is itself a group, its children are flattened into the grandparent, each frozen at its
		/// current laid-out size. A window that is itself the root, possible only without a client
		/// host, empties the tree.
		/// </summary>
		private DockLayoutContext RemoveDockedWindow(DockedWindow dockedWindow, bool applyLayout)
		{
			if (dockedWindow == null)
			{
				throw new ArgumentNullException("dockedWindow");
			}
			DockLayoutDockedWindow dockLayoutDockedWindow = (DockLayoutDockedWindow)this.m_layouts[dockedWindow];
			if (dockLayoutDockedWindow == null)
			{
				throw new DockingWindowsInternalException("Could not retrieve the DockLayoutDockedWindow object associated with the specified DockedWindow.");
			}
			DockLayoutGroup dockLayoutGroup = dockLayoutDockedWindow.ParentGroup;
			if (dockLayoutGroup == null)
			{
				if (this.m_clientHost != null)
				{
					throw new DockingWindowsInternalException("The layout being removed is not part of a group.");
				}
				this.ForgetDockedEntries(dockLayoutDockedWindow);
				this.UnregisterDockLayoutControl(dockLayoutDockedWindow);
				this.m_rootLayout = null;
				return this.UpdateLayout(applyLayout);
			}
			else
			{
				this.SuspendLayout(false);
				if (applyLayout)
				{
					this.RemoveSplitters();
				}
				dockLayoutGroup.Children.Remove(dockLayoutDockedWindow);
				this.ForgetDockedEntries(dockLayoutDockedWindow);
				this.UnregisterDockLayoutControl(dockLayoutDockedWindow);
				dockLayoutDockedWindow = null;
				// Only a group left with exactly one child is collapsed; larger groups keep their
				// structure.
				if (dockLayoutGroup.Children.Count == 1)
				{
					DockLayoutable dockLayoutable = dockLayoutGroup.Children[0];
					if (dockLayoutGroup == this.m_rootLayout)
					{
						this.m_rootLayout = dockLayoutable;
						this.m_rootLayout.ParentGroup = null;
						dockLayoutGroup = null;
					}
					else
					{
						DockLayoutGroup parentGroup = dockLayoutGroup.ParentGroup;
						DockLayoutGroup childGroup = dockLayoutable as DockLayoutGroup;
						if (childGroup == null)
						{
							int index = parentGroup.Children.IndexOf(dockLayoutGroup);
							parentGroup.Children.Remove(dockLayoutGroup);
							dockLayoutable.FixedSize = dockLayoutGroup.FixedSize;
							dockLayoutable.Weight = dockLayoutGroup.Weight;
							dockLayoutGroup = null;
							parentGroup.Children.Insert(index, dockLayoutable);
							dockLayoutable.ParentGroup = parentGroup;
						}
						else
						{
							int index = parentGroup.Children.IndexOf(dockLayoutGroup);
							parentGroup.Children.Remove(dockLayoutGroup);
							dockLayoutGroup = null;
							foreach (DockLayoutable nestedChild in childGroup.Children)
							{
								nestedChild.FixedSize = nestedChild.LaidOutBounds.Size;
								parentGroup.Children.Insert(index, nestedChild);
								nestedChild.ParentGroup = parentGroup;
								index++;
							}
							childGroup = null;
						}
					}
				}
				if (applyLayout)
				{
					this.ApplyAutoHidePositions();
					this.AddSplitters();
				}
				this.ResumeLayout(false);
				return this.UpdateLayout(applyLayout);
			}
		}

		/// <summary>
		/// Win32 GetWindow command for the window below in Z-order.
		/// </summary>
		private const int GW_HWNDNEXT = 2;

		/// <summary>
		/// Identity keys into m_properties and m_events; only their reference identity matters.
		/// </summary>
		private static readonly object StylePropertyKey = new object();

		private static readonly object StyleChangedEventKey = new object();

		private static readonly object AllowAutoHidePropertyKey = new object();

		private static readonly object AllowAutoHideChangedEventKey = new object();

		private static readonly object AllowHidePropertyKey = new object();

		private static readonly object AllowHideChangedEventKey = new object();

		private static readonly object AllowFloatingPropertyKey = new object();

		private static readonly object AllowFloatingChangedEventKey = new object();

		private static readonly object AllowDockingPropertyKey = new object();

		private static readonly object AllowDockingChangedEventKey = new object();

		private static readonly object ActiveToolWindowChangedEventKey = new object();

		private static readonly object LayoutSuspendedEventKey = new object();

		private static readonly object LayoutResumedEventKey = new object();

		/// <summary>
		/// Watched for additions and removals, which on the main manager set each ToolWindow's
		/// owner.
		/// </summary>
		private ToolWindowCollection m_toolWindows = new ToolWindowCollection();

		/// <summary>
		/// Filler that UpdateLayout temporarily adds to a root group with no visible child.
		/// </summary>
		private VirtualDockLayoutable m_virtualLayoutable;

		private Control m_dockHost;

		private Control m_clientHost;

		private AutoHideFrameAppearance m_autoHideFrame;

		private TabStripAppearance m_tabStripAppearance;

		private CaptionAppearance m_captionAppearance;

		private ToolWindow m_activeToolWindow;

		private bool m_loadingLayout;

		/// <summary>
		/// Set only during the layout run by a final ResumeLayout(true).
		/// </summary>
		private bool m_bIsResumingLayout;

		private AutoHideWindow m_currentVisibleAutoHideWindow;

		private System.Windows.Forms.Timer m_autoHideDelayTimer;

		/// <summary>
		/// The auto-hide window requested last, applied when the delay timer fires or at once
		/// without delay.
		/// </summary>
		private AutoHideWindow m_delayedCurrentVisibleAutoHideWindow;

		/// <summary>
		/// Docked window node to the DockPosition it was docked with against a target.
		/// </summary>
		private Hashtable m_htDockedPositions = new Hashtable();

		/// <summary>
		/// Target node to an ArrayList of docked window nodes docked against it; those keep their
		/// recorded auto-hide side.
		/// </summary>
		private Hashtable m_htDockedGroups = new Hashtable();

		private FloatingWindow m_draggedWindow;

		/// <summary>
		/// Null for a main manager; otherwise the manager that owns ToolWindows and the Ctrl+Tab
		/// menu.
		/// </summary>
		private DockLayoutManager m_mainDockLayoutManager;

		/// <summary>
		/// Explicitly set property values by key; null when every property is at its default.
		/// </summary>
		private LightHashtable m_properties;

		private LightHashtable m_events;

		private ContextMenuHelper m_contextMenu;

		private bool m_hitTestOutside = true;

		private int m_initCount;

		private bool m_initialized;

		/// <summary>
		/// Top of the layout tree: the client host node, a group, a lone docked window, or null
		/// without a client host.
		/// </summary>
		private DockLayoutable m_rootLayout;

		private DockLayoutAutoHideFrame m_autoHideFrameLayout;

		private AutoHideMessageFilter m_autoHideMessageFilter;

		/// <summary>
		/// Nesting depth of SuspendLayout; layout passes run only at zero.
		/// </summary>
		private int m_suspendLayoutCount;

		private bool m_performingLayout;

		private Form m_dockHostForm;

		private bool m_clientHostIsMdiClient;

		/// <summary>
		/// DockedWindow to a ToolWindowCollection in file order; non-null only during LoadLayout.
		/// </summary>
		private Hashtable m_loadedToolWindowGroups;

		/// <summary>
		/// DockedWindow to the ToolWindow recorded as selected; non-null only during LoadLayout.
		/// </summary>
		private Hashtable m_loadedSelectedToolWindows;

		/// <summary>
		/// Control to its layout node, covering the client host, docked windows and splitters.
		/// </summary>
		private Hashtable m_layouts = new Hashtable();

		/// <summary>
		/// Thickness in pixels of the edge band that selects a docking side, and the inflation used
		/// when hit-testing outside the layout.
		/// </summary>
		private readonly Size DockMargin = new Size(16, 16);

		/// <summary>
		/// Host control to its manager, with both the dock host and the client host registered;
		/// read and written under its own lock.
		/// </summary>
		private static Hashtable _activeManagers = new Hashtable();

		/// <summary>
		/// The Ctrl+Tab form obtained in the constructor; only the main manager subscribes to its
		/// events.
		/// </summary>
		private CtrlTabForm m_clrlTabMenu;
	}
}
