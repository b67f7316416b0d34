/*
 * Keeps one DeficiencyCompleteSubToolWindow per module, stacked as fill-docked children and looked
 * up by ModuleKey. CreateSubTool adds a child and subscribes to its DeficiencyCompleteSelected,
 * which reaches subscribers of this window's event with the same record and IsAll flag.
 * RemoveSubTool saves the child's settings, drops that subscription, then removes and disposes the
 * child. ActivateSubTool shows only the matching child, ShowSubTool builds its grid, and
 * CompleteDeficiency passes the all flag to it. Every per-module call does nothing when the module
 * is null or has no child, so CreateSubTool must come first.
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
	public class DeficiencyCompleteToolWindow : ToolWindow, ISubToolWindow
	{
		#region Variables
		private IContainer components;
		#endregion


		#region EVENTS
		public event DeficiencyCompleteEvent DeficiencyCompleteSelected;
		#endregion


		#region Constructor
		public DeficiencyCompleteToolWindow(string key, ICoreController coreController)
		{
			InitializeComponent();

			Key = key;
			CoreController = coreController;

			StateChanged +=new EventHandler(ToolWindow_StateChanged);
		}
		#endregion Constructor
	

		#region Properties
		private ICoreController CoreController { get; set; }
		#endregion Properties


		#region methods
		public void SetFontSize(int font)
		{
			// Values under 8 are raised to 8, so 3 reaches each child as 8.
			if (font < 8)
				font = 8;

			foreach (Control c in Controls)
			{
				if (c is DeficiencyCompleteSubToolWindow)
					((DeficiencyCompleteSubToolWindow)c).SetFontSize(font);
			}
		}

		public void KeepSettings()
		{
			// Settings are kept for every child of this type, not only the visible one.
			foreach (Control c in Controls)
			{
				if (c is DeficiencyCompleteSubToolWindow)
					((DeficiencyCompleteSubToolWindow)c).KeepSettings();
			}
		}

		public void CreateSubTool(IModule module)
		{
			String Key = "defCom";
			if (module != null)
			{
				Key = Key + module.ModuleKey.ToString();
			}
			DeficiencyCompleteSubToolWindow subToolWindow = new DeficiencyCompleteSubToolWindow(CoreController, module);
			// This subscription is removed in RemoveSubTool with an equal delegate, so the two
			// lines must change together.
			subToolWindow.DeficiencyCompleteSelected += new DeficiencyCompleteEvent(DeficiencyCompleteSubToolWindow_DeficiencyCompleteSelected);
			subToolWindow.Dock = DockStyle.Fill;
			Controls.Add(subToolWindow);
		}

		public void ActivateSubTool(IModule module)
		{
			DeficiencyCompleteSubToolWindow subToolWindow = GetSubTool(module);
			if (subToolWindow != null)
			{
				// Every child is hidden before the match is shown, so only one stays visible.
				HideSubTools();
				subToolWindow.Visible = true;
			}
		}

		public void ShowSubTool(IModule module)
		{
			DeficiencyCompleteSubToolWindow subToolWindow = GetSubTool(module);
			if (subToolWindow != null)
				subToolWindow.BuildGrid();
		}

		public void RemoveSubTool(IModule module)
		{
			DeficiencyCompleteSubToolWindow subToolWindow = GetSubTool(module);
			if (subToolWindow != null)
			{
				// Settings are saved before the child is unsubscribed, removed and disposed.
				subToolWindow.KeepSettings();
				subToolWindow.DeficiencyCompleteSelected -= new DeficiencyCompleteEvent(DeficiencyCompleteSubToolWindow_DeficiencyCompleteSelected);
				Controls.Remove(subToolWindow);
				subToolWindow.Dispose();
			}
		}

		public void CompleteDeficiency(IModule module, bool all)
		{
			DeficiencyCompleteSubToolWindow subToolWindow = GetSubTool(module);
			// Only the child of the given module acts, and all is passed on unchanged.
			if (subToolWindow != null)
				subToolWindow.CompleteDeficiency(all);
		}

		private DeficiencyCompleteSubToolWindow GetSubTool(IModule module)
		{
			// A null module returns null, and callers then do nothing.
			if (module == null)
				return null;

			// The first child whose ModuleKey equals the module's key is returned.
			foreach (Control c in Controls)
				if (c is DeficiencyCompleteSubToolWindow)
					if (((DeficiencyCompleteSubToolWindow)c).Module.ModuleKey == module.ModuleKey)
						return (DeficiencyCompleteSubToolWindow)c;
			return null;
		}

		private void HideSubTools()
		{
			foreach (Control c in Controls)
				if (c is DeficiencyCompleteSubToolWindow)
					c.Visible = false;
		}

		private void ToolWindow_StateChanged(object sender, EventArgs e)
		{
			if (State == ToolWindowState.Docked)
			{
				// Docking anywhere moves the window to the left of the dock host.
				DockTo(DockTargetHost.DockHost, DockPosition.Left);
			}
		}

		private void OnDeficiencyCompleteSelected(cSelectRecord selectDeficiency, bool IsAll)
		{
			// The null check avoids throwing when nothing subscribes; IsAll is passed as received.
			if (this.DeficiencyCompleteSelected != null)
				this.DeficiencyCompleteSelected(selectDeficiency, IsAll);
		}

		private void DeficiencyCompleteSubToolWindow_DeficiencyCompleteSelected(cSelectRecord selectDeficiency, bool IsAll)
		{
			OnDeficiencyCompleteSelected(selectDeficiency, IsAll);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			if (disposing)
			{
				this.StateChanged -= new EventHandler(this.ToolWindow_StateChanged);
				// The controller is released only when disposing is true.
				CoreController = null;
			}
			base.Dispose(disposing);
		}
		#endregion methods


		#region InitializeComponent
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// DeficiencyCompleteToolWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "DeficiencyCompleteToolWindow";
			this.Size = new System.Drawing.Size(261, 289);
			this.ResumeLayout(false);
		}
		#endregion InitializeComponent

	}
}
