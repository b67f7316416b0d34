/*
 * Keeps one AssessmentLinkSubToolWindow per module inside a dockable tool window, all docked to
 * fill it. Only one is meant to be visible at a time. Sub-tools are looked up by comparing module
 * keys, and a null module never matches. The usual sequence is CreateSubTool to add one,
 * ActivateSubTool to make it the only visible one, and ShowSubTool to build its grid.
 * RemoveSubTool then saves its settings, detaches it and disposes it. Visit selections from any
 * sub-tool are raised again through this window's VisitSelected event, and switching to auto-hide
 * docks the window back to the left.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LORLANIX.Tools;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;
using System.Collections.Generic;
using LORLANIX.Utils;

namespace LORLANIX.WinRecs {
	public class AssessmentLinkToolWindow : Xceed.DockingWindows.ToolWindow, ISubToolWindow {
		private System.ComponentModel.IContainer components;
		public event VisitSelectedEvent VisitSelected;

		public AssessmentLinkToolWindow(string key, ICoreController coreController) {
			InitializeComponent();
			this.Key = key;
			this.CoreController = coreController;
			this.StateChanged += new System.EventHandler(this.ToolWindow_StateChanged);
		}

		private ICoreController CoreController { get; set; }

		/// <summary>
		/// Sizes below 8 are raised to 8 before being passed to each sub-tool, so 5 becomes 8.
		/// </summary>
		public void SetFontSize(int font) {
			if (font < 8) {
				font = 8;
			}
			foreach (Control control in Controls) {
				if (control is AssessmentLinkSubToolWindow) {
					((AssessmentLinkSubToolWindow)control).SetFontSize(font);
				}
			}
		}

		public void KeepSettings() {
			foreach (Control control in Controls) {
				if (control is AssessmentLinkSubToolWindow) {
					((AssessmentLinkSubToolWindow)control).KeepSettings();
				}
			}
		}

		/// <summary>
		/// No check is made for an existing sub-tool with the same module key, so calling twice
		/// adds two. Lookups return the first one in Controls order. A sub-tool created for a null
		/// module cannot be reached later, because GetSubTool returns null for a null module.
		/// </summary>
		public void CreateSubTool(IModule module) {
			string key = "lnk";

			if (module != null) {
				key = key + module.ModuleKey.ToString();
			}

			AssessmentLinkSubToolWindow assessmentLinkSubToolWindow = new AssessmentLinkSubToolWindow(CoreController, module);
			assessmentLinkSubToolWindow.VisitSelected += new VisitSelectedEvent(assessmentLinkSubToolWindow_VisitSelected);
			assessmentLinkSubToolWindow.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Controls.Add(assessmentLinkSubToolWindow);
		}

		/// <summary>
		/// Only when a match exists are all sub-tools hidden and the match shown. An unknown or
		/// null module leaves visibility as it was.
		/// </summary>
		public void ActivateSubTool(IModule module) {
			AssessmentLinkSubToolWindow assessmentLinkSubToolWindow = GetSubTool(module);
			if (assessmentLinkSubToolWindow != null) {
				HideSubTools();
				assessmentLinkSubToolWindow.Visible = true;
			}
		}

		/// <summary>
		/// Builds the matching sub-tool's grid without changing which sub-tool is visible.
		/// </summary>
		public void ShowSubTool(IModule module) {
			AssessmentLinkSubToolWindow assessmentLinkSubToolWindow = GetSubTool(module);
			if (assessmentLinkSubToolWindow != null) {
				assessmentLinkSubToolWindow.BuildGrid();
			}
		}

		/// <summary>
		/// Settings are kept before the control leaves Controls. The handler is detached so the
		/// disposed control no longer relays selections. Disposal comes last, after removal.
		/// </summary>
		public void RemoveSubTool(IModule module) {
			AssessmentLinkSubToolWindow assessmentLinkSubToolWindow = GetSubTool(module);
			if (assessmentLinkSubToolWindow != null) {
				assessmentLinkSubToolWindow.KeepSettings();
				assessmentLinkSubToolWindow.VisitSelected -= new VisitSelectedEvent(assessmentLinkSubToolWindow_VisitSelected);
				this.Controls.Remove(assessmentLinkSubToolWindow);
                assessmentLinkSubToolWindow.Dispose();
			}
		}

		/// <summary>
		/// Returns the first sub-tool whose Module key equals the given one. For example, with
		/// sub-tools for keys 3 and 5, a module with key 5 returns the second.
		/// </summary>
		private AssessmentLinkSubToolWindow GetSubTool(IModule module) {
			if (module == null) {
				return null;
			}

			foreach (Control control in Controls) {
				if (control is AssessmentLinkSubToolWindow && ((AssessmentLinkSubToolWindow)control).Module.ModuleKey == module.ModuleKey) {
					return (AssessmentLinkSubToolWindow)control;
				}
			}

			return null;
		}

		private void HideSubTools() {
			foreach (Control control in Controls) {
				if (control is AssessmentLinkSubToolWindow) {
					control.Visible = false;
				}
			}
		}

		/// <summary>
		/// A selection with no subscriber is ignored.
		/// </summary>
		private void OnVisitSelected(cSelectRecord selectVisit) {
			if (this.VisitSelected != null) {
				this.VisitSelected(selectVisit);
			}
		}

		private void assessmentLinkSubToolWindow_VisitSelected(cSelectRecord selectVisit) {
			this.OnVisitSelected(selectVisit);
		}

		#region support for single-docking of Tool Windows:

		/// <summary>
		/// Auto-hide is undone by docking the window to the left of the dock host.
		/// </summary>
		private void ToolWindow_StateChanged(object sender, System.EventArgs e) {
			if (this.State == Xceed.DockingWindows.ToolWindowState.AutoHide) {
				this.DockTo(Xceed.DockingWindows.DockTargetHost.DockHost, Xceed.DockingWindows.DockPosition.Left);
			}
		}

		#endregion

		#region dispose

		/// <summary>
		/// When disposing, StateChanged is unsubscribed and the controller reference is cleared.
		/// Sub-tools still in Controls are left to base disposal.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}

			if (disposing) {
				this.StateChanged -= new System.EventHandler(this.ToolWindow_StateChanged);
				this.CoreController = null;
			}

			base.Dispose(disposing);
		}

		#endregion

		#region component designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// AssessmentLinkToolWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "AssessmentLinkToolWindow";
			this.Size = new System.Drawing.Size(261, 289);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
