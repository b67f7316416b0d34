/*
 * Hosts one queue sub-tool, filling a dockable tool window, and passes its visit selections on to
 * this window's own VisitSelected subscribers. Font size and settings calls go to every hosted
 * AbstractQueueSubToolWindow. When the window is switched to auto-hide, it is docked back to the
 * left instead.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LORLANIX.Tools;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;
using LORLANIX.Utils;

namespace LORLANIX.WinRecs {
	public class AbstractQueueToolWindow : Xceed.DockingWindows.ToolWindow {
		private System.ComponentModel.IContainer components;
		public event VisitSelectedEvent VisitSelected;

		public AbstractQueueToolWindow(string key, ICoreController coreController) {
			InitializeComponent();
			this.Key = key;
			this.CoreController = coreController;
			// CoreController must be assigned before this call, because CreateSubTool passes it to
			// the sub-tool's constructor.
			this.CreateSubTool();
			this.StateChanged += new System.EventHandler(this.ToolWindow_StateChanged);
		}

		private ICoreController CoreController { get; set; }

		private AbstractQueueSubToolWindow SubTool { get; set; }

		public void Build() {
			this.SubTool.Build();
		}

		/// <summary>
		/// Sizes below 8 are raised to 8 before being passed on, so 6 becomes 8 while 12 is passed
		/// unchanged.
		/// </summary>
		public void SetFontSize(int font) {
			if (font < 8) {
				font = 8;
			}

			foreach (Control control in Controls) {
				if (control is AbstractQueueSubToolWindow) {
					((AbstractQueueSubToolWindow)control).SetFontSize(font);
				}
			}
		}

		public void KeepSettings() {
			foreach (Control control in Controls) {
				if (control is AbstractQueueSubToolWindow) {
					((AbstractQueueSubToolWindow)control).KeepSettings();
				}
			}
		}

		/// <summary>
		/// Each call adds a new sub-tool to Controls and points SubTool at it. Earlier sub-tools
		/// stay in Controls and still receive font and settings calls.
		/// </summary>
		public void CreateSubTool() {
			this.SubTool = new AbstractQueueSubToolWindow(CoreController);
			this.SubTool.VisitSelected += new VisitSelectedEvent(abstractQueueSubToolWindow_VisitSelected);
			this.SubTool.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Controls.Add(this.SubTool);
		}

		/// <summary>
		/// When no handler is attached, the selection is simply dropped.
		/// </summary>
		private void OnVisitSelected(cSelectRecord selectVisit) {
			if (this.VisitSelected != null) {
				this.VisitSelected(selectVisit);
			}
		}

		private void abstractQueueSubToolWindow_VisitSelected(cSelectRecord selectVisit) {
			this.OnVisitSelected(selectVisit);
		}

		#region support for single-docking of Tool Windows:

		/// <summary>
		/// Docking to the left of the dock host takes the window out of auto-hide.
		/// </summary>
		private void ToolWindow_StateChanged(object sender, System.EventArgs e) {
			if (this.State == Xceed.DockingWindows.ToolWindowState.AutoHide) {
				this.DockTo(Xceed.DockingWindows.DockTargetHost.DockHost, Xceed.DockingWindows.DockPosition.Left);
			}
		}

		#endregion

		#region dispose

		/// <summary>
		/// When disposing, the StateChanged handler is detached and the controller reference is
		/// cleared before base disposal runs.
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
			// AbstractQueueToolWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "AbstractQueueToolWindow";
			this.Size = new System.Drawing.Size(261, 289);
			this.ResumeLayout(false);

		}

		#endregion

	}

}
