/*
 * Keeps one interchange history sub tool per module inside a single docked window and shows only
 * the one chosen. CreateSubTool adds a fill-docked control for a module, ActivateSubTool hides the
 * others and reveals it, ShowSubTool rebuilds its grid, and RemoveSubTool saves its settings,
 * removes it and disposes it. The Controls collection is the only registry: every lookup scans it
 * and compares module keys. Font and settings calls fan out to all hosted sub tools, hidden or
 * visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.DockingWindows;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
	public class InterchangeHistoryToolWindow : ToolWindow
	{
		private System.ComponentModel.IContainer components;

		#region Constructors
		public InterchangeHistoryToolWindow(string key,ICoreController coreController)
		{
			InitializeComponent();

            this.Key = key;
            CoreController = coreController;

            this.StateChanged += new EventHandler(ToolWindow_StateChanged);
        }
		#endregion

        #region Properties
        private ICoreController CoreController { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// A requested size below 8 is lifted to 8 (for example 7 becomes 8) and then applied to
        /// every history sub tool.
        /// </summary>
        public void SetFontSize(int font)
        {
            if (font < 8)
                font = 8;

            foreach (Control con in Controls)
            {
                if (con is InterchangeHistorySubToolWindow)
                    ((InterchangeHistorySubToolWindow)con).SetFontSize(font);
            }
        }

        /// <summary>
        /// Saves settings for all hosted sub tools, not only the visible one.
        /// </summary>
        public void KeepSettings()
        {
            foreach (Control con in Controls)
            {
                if (con is InterchangeHistorySubToolWindow)
                    ((InterchangeHistorySubToolWindow)con).KeepSettings();
            }
        }

        public void CreateSubTool(IModule module)
        {
            string recHistKey = "interchangeHistory".ToString();
            if (module != null)
                recHistKey = recHistKey + module.ModuleKey.ToString();

            // The module passed here is stored in the sub tool, and its ModuleKey is what
            // GetSubTool matches later.
            InterchangeHistorySubToolWindow subTool = new InterchangeHistorySubToolWindow(CoreController, module);
            // Every sub tool fills the window, so they overlap and visibility alone decides which
            // one is seen.
            subTool.Dock = DockStyle.Fill;
            this.Controls.Add(subTool);
        }

        /// <summary>
        /// When no sub tool matches, nothing is hidden and whatever was visible stays on screen.
        /// </summary>
        public void ActivateSubTool(IModule module)
        {
            InterchangeHistorySubToolWindow subTool = GetSubTool(module);
            if (subTool != null)
            {
                // Hiding all sub tools, the target included, and then showing the target leaves
                // exactly one visible.
                HideSubTools();
                subTool.Visible = true;
            }
        }

        /// <summary>
        /// Rebuilds the grid of the matching sub tool without changing which sub tool is visible.
        /// </summary>
        public void ShowSubTool(IModule module)
        {
            InterchangeHistorySubToolWindow subTool = GetSubTool(module);
            if (subTool != null)
                subTool.BuildGrid();
        }

        public void RemoveSubTool(IModule module)
        {
            InterchangeHistorySubToolWindow subTool = GetSubTool(module);
            if (subTool != null)
            {
                // Settings are saved first, while the control is still intact, and it is taken out
                // of Controls before being disposed so the window holds no disposed child.
                subTool.KeepSettings();
                this.Controls.Remove(subTool);
                subTool.Dispose();
            }
        }
        #endregion


        #region Private Methods
        /// <summary>
        /// A null module returns null at once, so Activate, Show and Remove do nothing for it.
        /// Otherwise the first sub tool whose Module has the same ModuleKey wins; with sub tools
        /// for keys 3 and 7, asking for key 7 returns the second.
        /// </summary>
        private InterchangeHistorySubToolWindow GetSubTool(IModule module)
        {
            if (module == null)
                return null;

            foreach (Control con in Controls)
            {
                if (con is InterchangeHistorySubToolWindow)
                    if (((InterchangeHistorySubToolWindow)con).Module.ModuleKey == module.ModuleKey)
                        return (InterchangeHistorySubToolWindow)con;
            }

            return null;
        }

        private void HideSubTools()
        {
            foreach (Control con in Controls)
            {
                if (con is InterchangeHistorySubToolWindow)
                    con.Visible = false;
            }
        }

        /// <summary>
        /// Whenever the window switches to AutoHide it is docked to the left of the dock host, so
        /// it cannot remain auto-hidden.
        /// </summary>
        private void ToolWindow_StateChanged(object sender, EventArgs e)
        {
            if (this.State == ToolWindowState.AutoHide)
            {
                // For now - don't allow AutoHide
                this.DockTo(DockTargetHost.DockHost, DockPosition.Left);
            }
        }
        #endregion

        #region Base Class Overrides
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if( disposing && ( components != null ) )
				components.Dispose();

			if (disposing)
			{
                // Unhooking the state handler keeps teardown state changes from calling DockTo on
                // a disposing window.
                this.StateChanged -= new EventHandler(ToolWindow_StateChanged);
                CoreController = null;
            }			
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // RecordHistoryToolWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "RecordHistoryToolWindow";
            this.Size = new System.Drawing.Size(261, 289);
            this.ResumeLayout(false);
		}
		#endregion
	}
}
