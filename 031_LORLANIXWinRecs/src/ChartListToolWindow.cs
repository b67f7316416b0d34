/*
 * Holds one ChartListSubToolWindow per module as fill-docked children. Each child's ChartSelected
 * is passed on as this window's own ChartSelected, with the same patient ID. CreateSubTool builds
 * a child and subscribes to it, ActivateSubTool leaves only the matching child visible, and
 * ShowSubTool has it build its grid. RemoveSubTool unsubscribes, removes and disposes the child.
 * Children are matched by ModuleKey, so each per-module call needs a module whose child was
 * created here first.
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
	public class ChartListToolWindow : ToolWindow, ISubToolWindow
	{
		#region Variables
		private IContainer components;
		#endregion


		#region EVENTS
		public event ChartSelectedEvent ChartSelected;
		#endregion


		#region Constructor
		public ChartListToolWindow(string key, ICoreController coreController)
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
		public void SetFontSize(int font)
		{
			// Sizes below 8 become 8, so a request for 7 reaches every child as 8.
			if (font < 8)
				font = 8;

			foreach (Control c in Controls)
			{
				if (c is ChartListSubToolWindow)
					((ChartListSubToolWindow)c).SetFontSize(font);
			}
		}

		public void KeepSettings()
		{
		}

		public void CreateSubTool(IModule module)
		{
			String Key = "chrtlst";
			if (module != null)
			{
				Key = Key + module.ModuleKey.ToString();
			}
			ChartListSubToolWindow subToolWindow = new ChartListSubToolWindow(CoreController, module);
			// The subscription made here is undone in RemoveSubTool with an equal delegate, so a
			// removed child no longer reaches OnChartSelected.
			subToolWindow.ChartSelected += new ChartSelectedEvent(subToolWindow_ChartSelected);
			subToolWindow.Dock = DockStyle.Fill;
			Controls.Add(subToolWindow);
		}

		public void ActivateSubTool(IModule module)
		{
			ChartListSubToolWindow subToolWindow = GetSubTool(module);
			if (subToolWindow != null)
			{
				// All children of this type are hidden before the match is shown, leaving exactly
				// one visible.
				HideSubTools();
				subToolWindow.Visible = true;
			}
		}

		public void ShowSubTool(IModule module)
		{
			ChartListSubToolWindow subToolWindow = GetSubTool(module);
			if (subToolWindow != null)
				subToolWindow.BuildGrid();
		}

		public void RemoveSubTool(IModule module)
		{
			ChartListSubToolWindow subToolWindow = GetSubTool(module);
			if (subToolWindow != null)
			{
				// A new delegate for the same method and target compares equal to the one added in
				// CreateSubTool, so this removes that subscription.
				subToolWindow.ChartSelected -= new ChartSelectedEvent(subToolWindow_ChartSelected);
				Controls.Remove(subToolWindow);
				subToolWindow.Dispose();
			}
		}

		private ChartListSubToolWindow GetSubTool(IModule module)
		{
			// module.ModuleKey is read for each child of this type, so module must not be null
			// once any child exists; with no children the result is null.
			foreach (Control c in Controls)
				if (c is ChartListSubToolWindow)
					if (((ChartListSubToolWindow)c).Module.ModuleKey == module.ModuleKey)
						return (ChartListSubToolWindow)c;

			return null;
		}

		private void HideSubTools()
		{
			foreach(Control c in Controls)
				if(c is ChartListSubToolWindow)
					c.Visible = false;
		}

		private void OnChartSelected(long patientID)
		{
			// The null check keeps a selection with no subscribers from throwing.
			if (ChartSelected != null)
				ChartSelected(patientID);
		}

		private void subToolWindow_ChartSelected(long patientID)
		{
			OnChartSelected(patientID);
		}

		private void ToolWindow_StateChanged(object sender, EventArgs e)
		{
			if (State == ToolWindowState.Docked)
			{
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
				// CoreController is cleared only when disposing is true.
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
			// MessageToolWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "MessageToolWindow";
			this.Size = new System.Drawing.Size(739, 464);
			this.ResumeLayout(false);
		}
		#endregion InitializeComponent

	}
}
