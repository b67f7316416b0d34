/*
 * Manages one ChartVolumeSubToolWindow per module, each filling the window. Their VolumeSelected
 * and VolumeHighLight are relayed as ChartVolumeSelected and ChartVolumeHighLight, with the same
 * cSelectRecord. CreateSubTool adds and subscribes a child. ActivateSubTool hides all children and
 * shows the one whose ModuleKey matches, rebuilding its grid first only while this window is
 * visible. RemoveSubTool saves settings, unsubscribes, removes and disposes. RefreshSubTool,
 * SetFontSize and KeepSettings go to every child of that type, not just the visible one. A lookup
 * by a null or unknown module finds nothing and leaves the window unchanged.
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
	public class ChartVolumeToolWindow : ToolWindow, ISubToolWindow
	{
		#region Variables
		private IContainer components;
		#endregion


		#region EVENTS
		public event VolumeSelectionEvent ChartVolumeSelected;
		public event VolumeHighLightEvent ChartVolumeHighLight;
		#endregion


		#region Constructor
		public ChartVolumeToolWindow(string key, ICoreController coreController)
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
			// Values below 8 are clamped to 8, so 4 is sent to each child as 8.
			if (font < 8)
				font = 8;

			foreach (Control c in Controls)
			{
				if (c is ChartVolumeSubToolWindow)
					((ChartVolumeSubToolWindow)c).SetFontSize(font);
			}
		}

		public void KeepSettings()
		{
			foreach (Control c in Controls)
			{
				if (c is ChartVolumeSubToolWindow)
					((ChartVolumeSubToolWindow)c).KeepSettings();
			}
		}

		public void CreateSubTool(IModule module)
		{
			String Key = "vol";
			if (module != null)
			{
				Key = Key + module.ModuleKey.ToString();
			}
			ChartVolumeSubToolWindow subToolWindow = new ChartVolumeSubToolWindow(CoreController, module);
			// Both child events are subscribed here and removed in RemoveSubTool with equal
			// delegates, so they must stay paired.
			subToolWindow.VolumeSelected += new VolumeSelectionEvent(ChartVolumeSubToolWindow_VolumeSelected);
			subToolWindow.VolumeHighLight += new VolumeHighLightEvent(ChartVolumeSubToolWindow_VolumeHighLight);
			subToolWindow.Dock = DockStyle.Fill;
			Controls.Add(subToolWindow);
		}

		public void ActivateSubTool(IModule module)
		{
			ChartVolumeSubToolWindow subToolWindow = GetSubTool(module);
			if (subToolWindow != null)
			{
				HideSubTools();
                // The grid is rebuilt on activation only while this window is visible; a hidden
                // window skips it, and ShowSubTool can build it later.
                if (Visible)
                    subToolWindow.BuildGrid();
				subToolWindow.Visible = true;
			}
		}

		public void ShowSubTool(IModule module)
		{
			ChartVolumeSubToolWindow subToolWindow = GetSubTool(module);
            if (subToolWindow != null)
            {
                subToolWindow.BuildGrid();
            }
        }
        /// <summary>
        /// Each child refreshes its volumes whatever its visibility, and no module is needed.
        /// </summary>
        public void RefreshSubTool()
        {
            foreach (Control c in Controls)
            {
                if (c is ChartVolumeSubToolWindow)
                    ( (ChartVolumeSubToolWindow)c ).RefreshVolumes();
            }
        }
        public void RemoveSubTool(IModule module)
		{
			ChartVolumeSubToolWindow subToolWindow = GetSubTool(module);
			if (subToolWindow != null)
			{
				// Settings are saved first, while the child is still intact and attached, then
				// both handlers are detached before removal and disposal.
				subToolWindow.KeepSettings();
				subToolWindow.VolumeSelected -= new VolumeSelectionEvent(ChartVolumeSubToolWindow_VolumeSelected);
				subToolWindow.VolumeHighLight -= new VolumeHighLightEvent(ChartVolumeSubToolWindow_VolumeHighLight);
				Controls.Remove(subToolWindow);
				subToolWindow.Dispose();
			}
		}


		private ChartVolumeSubToolWindow GetSubTool(IModule module)
		{
			// A null module gives null, which every caller treats as a no-op.
			if (module == null)
				return null;

			// The first child with an equal ModuleKey is returned, so at most one child per key is
			// ever reached.
			foreach (Control c in Controls)
				if (c is ChartVolumeSubToolWindow)
					if (((ChartVolumeSubToolWindow)c).Module.ModuleKey == module.ModuleKey)
						return (ChartVolumeSubToolWindow)c;
			return null;
		}

		private void HideSubTools()
		{
            foreach (Control c in Controls)
                if (c is ChartVolumeSubToolWindow)
                    c.Visible = false;
        }

		private void OnVolumeSelected(cSelectRecord selectVolume)
		{
			// The null check lets a selection happen with no subscribers.
			if (this.ChartVolumeSelected != null)
				this.ChartVolumeSelected(selectVolume);
		}

		private void OnVolumeHighLight(cSelectRecord selectVolume)
		{
			// The null check lets a highlight happen with no subscribers.
			if (this.ChartVolumeHighLight != null)
				this.ChartVolumeHighLight(selectVolume);
		}

		private void ChartVolumeSubToolWindow_VolumeSelected(cSelectRecord selectVolume)
		{
			OnVolumeSelected(selectVolume);
		}

		private void ChartVolumeSubToolWindow_VolumeHighLight(cSelectRecord selectVolume)
		{
			OnVolumeHighLight(selectVolume);
		}

		private void ToolWindow_StateChanged(object sender, EventArgs e)
		{
			if (State == ToolWindowState.Docked)
			{
				// Any docking places the window at the left of the dock host.
				DockTo(DockTargetHost.DockHost, DockPosition.Left);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			if (disposing)
			{
				this.StateChanged -= new EventHandler(this.ToolWindow_StateChanged);
				// The controller reference is dropped only on explicit disposal.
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
			// DeficiencyHistoryToolWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "DeficiencyHistoryToolWindow";
			this.Size = new System.Drawing.Size(261, 289);
			this.ResumeLayout(false);
		}
		#endregion InitializeComponent

	}
}
