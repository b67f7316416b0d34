/*
 * Hosts one ChartVolumeActivitySubToolWindow per module as fill-docked children and finds each
 * again by comparing ModuleKey. CreateSubTool adds a child, and ActivateSubTool hides every child
 * before showing the matching one. ShowSubTool and BuildGrid have the matching child build its
 * grid, and RemoveSubTool saves its settings before removing and disposing it. SetFontSize and
 * KeepSettings go to every child of that type, visible or not. Calls that name a null module, or a
 * module with no child, do nothing, so a module's child must be created before it is activated,
 * shown or built.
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
	public class ChartActivityToolWindow : ToolWindow, ISubToolWindow
	{
		#region Variables
		private IContainer components;
		#endregion


		#region EVENTS
		public event ActivitySelectionEvent ActivitySelected;
		#endregion


		#region Constructor
		public ChartActivityToolWindow(string key, ICoreController coreController)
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
			// Sizes below 8 are raised to 8 before being passed to each child, so 5 arrives as 8.
			if (font < 8)
				font = 8;

			foreach (Control c in Controls)
			{
				if (c is ChartVolumeActivitySubToolWindow)
					((ChartVolumeActivitySubToolWindow)c).SetFontSize(font);
			}
		}

		public void KeepSettings()
		{
			foreach (Control c in Controls)
			{
				if (c is ChartVolumeActivitySubToolWindow)
					((ChartVolumeActivitySubToolWindow)c).KeepSettings();
			}
		}

		public void CreateSubTool(IModule module)
		{
			String Key = "act";
			if (module != null)
			{
				Key = Key + module.ModuleKey.ToString();
			}
			// The new child is added without hiding the others, so several children can be visible
			// at once until ActivateSubTool or BuildGrid hides them.
			ChartVolumeActivitySubToolWindow subToolWindow = new ChartVolumeActivitySubToolWindow(CoreController, module);
			subToolWindow.Dock = DockStyle.Fill;
			Controls.Add(subToolWindow);
		}

		public void ActivateSubTool(IModule module)
		{
			ChartVolumeActivitySubToolWindow subToolWindow = GetSubTool(module);
			if (subToolWindow != null)
			{
				// Hiding every child first leaves only this module's panel visible after the call.
				HideSubTools();
				subToolWindow.Visible = true;
			}
		}

		public void ShowSubTool(IModule module)
		{
			ChartVolumeActivitySubToolWindow subToolWindow = GetSubTool(module);
			if (subToolWindow != null)
				subToolWindow.BuildGrid();
		}

		public void BuildGrid(IModule module, String VolumeID)
		{
			ChartVolumeActivitySubToolWindow subToolWindow = GetSubTool(module);
			if (subToolWindow != null)
			{
				HideSubTools();
				// Other children are hidden, then this child's grid is built for VolumeID, and
				// only then is the child shown.
				subToolWindow.BuildGrid(VolumeID);
				subToolWindow.Visible = true;
			}
		}

		public void RemoveSubTool(IModule module)
		{
			ChartVolumeActivitySubToolWindow subToolWindow = GetSubTool(module);
			if (subToolWindow != null)
			{
				// Settings are saved while the child is still attached, before it is taken out of
				// Controls and disposed.
				subToolWindow.KeepSettings();
				Controls.Remove(subToolWindow);
				subToolWindow.Dispose();
			}
		}


		private void DoFill()
		{
		}


		private ChartVolumeActivitySubToolWindow GetSubTool(IModule module)
		{
			// A null module yields null, and every caller treats null as "nothing to do".
			if (module == null)
				return null;

			// The first child with an equal ModuleKey is returned, so a second child with the same
			// key is never reached.
			foreach (Control c in Controls)
				if (c is ChartVolumeActivitySubToolWindow)
					if (((ChartVolumeActivitySubToolWindow)c).Module.ModuleKey == module.ModuleKey)
						return (ChartVolumeActivitySubToolWindow)c;
			return null;
		}

		private void HideSubTools()
		{
			foreach (Control c in Controls)
				if (c is ChartVolumeActivitySubToolWindow)
					c.Visible = false;
		}

		private void OnActivitySelected(cSelectRecord selectVolume)
		{
			if (this.ActivitySelected != null)
				this.ActivitySelected(selectVolume);
		}

		private void ChartVolumeActivitySubToolWindow_ActivitySelected(cSelectRecord selectVolume)
		{
			OnActivitySelected(selectVolume);
		}

		private void ToolWindow_StateChanged(object sender, EventArgs e)
		{
			if (State == ToolWindowState.Docked)
			{
				// Any docking moves the window to the left of the dock host.
				DockTo(DockTargetHost.DockHost, DockPosition.Left);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			if (disposing)
			{
				// The handler added in the constructor is detached only on explicit disposal.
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
			// ChartActivityToolWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ChartActivityToolWindow";
			this.Size = new System.Drawing.Size(261, 289);
			this.ResumeLayout(false);
		}
		#endregion InitializeComponent

	}
}
