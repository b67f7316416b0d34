/*
 * Creates, finds and removes per-module ZENVAFENRegisterSubToolWindow children. Their
 * ZENVAFENSelected is forwarded as this window's ZENVAFENSelected through OnRecordSelected. A
 * child is found by the first match on ModuleKey. ActivateSubTool hides every child of that type
 * before showing the match, while ShowSubTool builds the match's grid without changing visibility.
 * SetFontSize and KeepSettings go to each child. RemoveSubTool saves settings and unsubscribes
 * before removing and disposing, so a removed child neither keeps a handler into this window nor
 * stays in Controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Xceed.DockingWindows;

using LORLANIX.ClassInterfaces;
using LORLANIX.Tools;
using LORLANIX.EditsRules;


namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Hosts one ZENVAFEN register sub-panel per module, stacked as fill-docked children, with at most
	/// one visible after activation.
	/// </summary>
	public class ZENVAFENRegisterToolWindow : ToolWindow, ISubToolWindow
	{
		#region Variables
		private IContainer components;
		#endregion


		#region EVENTS
		public event ZENVAFENSelectionEvent ZENVAFENSelected;
		#endregion


		#region Constructor
		public ZENVAFENRegisterToolWindow(string key, ICoreController coreController)
		{
			InitializeComponent();

			Key = key;
			CoreController = coreController;

			StateChanged += new EventHandler(ToolWindow_StateChanged);
		}

		#endregion Constructor


		#region Properties
		private ICoreController CoreController { get; set; }

		#endregion Properties


		#region methods
		public void Fill()
		{
			DoFill();
		}

		public void SetFontSize(int font)
		{
			// Font sizes under 8 are raised to 8, so 6 is sent to every child as 8, while 10
			// passes as 10.
			if (font < 8)
				font = 8;

			foreach (Control c in Controls)
			{
				if (c is ZENVAFENRegisterSubToolWindow)
					((ZENVAFENRegisterSubToolWindow)c).SetFontSize(font);
			}
		}

		public void KeepSettings()
		{
			foreach (Control c in Controls)
			{
				if (c is ZENVAFENRegisterSubToolWindow)
					((ZENVAFENRegisterSubToolWindow)c).KeepSettings();
			}
		}

		public void CreateSubTool(IModule module)
		{
			String Key = "zenvafen";
			if (module != null)
			{
				Key = Key + module.ModuleKey.ToString();
			}
			ZENVAFENRegisterSubToolWindow subToolWindow = new ZENVAFENRegisterSubToolWindow(CoreController, module);
			// The handler added here is removed in RemoveSubTool with an equal delegate, which
			// detaches it.
			subToolWindow.ZENVAFENSelected += new ZENVAFENSelectionEvent(ZENVAFENRegisterSubToolWindow_ZENVAFENSelectionEvent);
			subToolWindow.Dock = DockStyle.Fill;
			Controls.Add(subToolWindow);
		}

		public void ActivateSubTool(IModule module)
		{
			ZENVAFENRegisterSubToolWindow subToolWindow = GetSubTool(module);
			if (subToolWindow != null)
			{
				// Hiding all children first means only the matching child is visible once this
				// returns.
				HideSubTools();
				subToolWindow.Visible = true;
			}
		}

		public void ShowSubTool(IModule module)
		{
			ZENVAFENRegisterSubToolWindow subToolWindow = GetSubTool(module);
			// The grid is built whether or not the child is currently visible.
			if (subToolWindow != null)
				subToolWindow.BuildGrid();
		}


		public void RemoveSubTool(IModule module)
		{
			ZENVAFENRegisterSubToolWindow subToolWindow = GetSubTool(module);
			if (subToolWindow != null)
			{
				// Settings are saved while the child is still attached, before unsubscribing,
				// removal and disposal.
				subToolWindow.KeepSettings();
				subToolWindow.ZENVAFENSelected -= new ZENVAFENSelectionEvent(ZENVAFENRegisterSubToolWindow_ZENVAFENSelectionEvent);
				Controls.Remove(subToolWindow);
				subToolWindow.Dispose();
			}
		}


		private void DoFill()
		{
		}


		private ZENVAFENRegisterSubToolWindow GetSubTool(IModule module)
		{
			// A null module returns null, which every caller treats as nothing to do.
			if (module == null)
				return null;

			// Only children of this type are compared, and the first one with an equal ModuleKey
			// wins.
			foreach (Control c in Controls)
				if (c is ZENVAFENRegisterSubToolWindow)
					if (((ZENVAFENRegisterSubToolWindow)c).Module.ModuleKey == module.ModuleKey)
						return (ZENVAFENRegisterSubToolWindow)c;
			return null;
		}

		private void HideSubTools()
		{
			foreach (Control c in Controls)
				if (c is ZENVAFENRegisterSubToolWindow)
					c.Visible = false;
		}

		private void OnRecordSelected(cSelectRecord selectRecord)
		{
			// The null check lets a selection occur with no subscribers without throwing.
			if (this.ZENVAFENSelected != null)
				this.ZENVAFENSelected(selectRecord);
		}

		private void ZENVAFENRegisterSubToolWindow_ZENVAFENSelectionEvent(cSelectRecord selectRecord)
		{
			OnRecordSelected(selectRecord);
		}

		private void ToolWindow_StateChanged(object sender, EventArgs e)
		{
			if (State == ToolWindowState.Docked)
			{
				// On any change to the docked state, the window is placed at the left of the dock
				// host.
				DockTo(DockTargetHost.DockHost, DockPosition.Left);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			if (disposing)
			{
				// The constructor's state handler is detached only on explicit disposal.
				this.StateChanged -= new EventHandler(this.ToolWindow_StateChanged);
			}
			base.Dispose(disposing);
		}
		#endregion methods


		#region InitializeComponent
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ZENVAFENRegisterToolWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ZENVAFENRegisterToolWindow";
			this.Size = new System.Drawing.Size(261, 289);
			this.ResumeLayout(false);
		}
		#endregion InitializeComponent

	}
}
