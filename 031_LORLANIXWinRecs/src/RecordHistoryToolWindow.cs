/*
 * Keeps one record history sub tool per module within a single docked window, making only the
 * chosen one visible. CreateSubTool adds a fill-docked control bound to a module, ActivateSubTool
 * hides the rest and shows it, ShowSubTool rebuilds its grid, and RemoveSubTool saves its settings
 * and then removes and disposes it. No separate list is kept: each lookup scans Controls and
 * compares module keys. Font size and settings calls reach every hosted sub tool, whether visible
 * or not.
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
	public class RecordHistoryToolWindow : ToolWindow
    {
		private System.ComponentModel.IContainer components;

		#region Constructors
		public RecordHistoryToolWindow(string key,ICoreController coreController)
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
        /// Sizes below 8 are clamped to 8, so 4 becomes 8 and 10 passes through, then applied to
        /// every history sub tool.
        /// </summary>
        public void SetFontSize(int font)
        {
            if (font < 8)
                font = 8;

            foreach (Control con in Controls)
            {
                if (con is RecordHistorySubToolWindow)
                    ((RecordHistorySubToolWindow)con).SetFontSize(font);
            }
        }

        /// <summary>
        /// Covers every history sub tool in Controls, including hidden ones.
        /// </summary>
        public void KeepSettings()
        {
            foreach (Control con in Controls)
            {
                if (con is RecordHistorySubToolWindow)
                    ((RecordHistorySubToolWindow)con).KeepSettings();
            }
        }

        public void CreateSubTool(IModule module)
        {
            string recHistKey = "recHistory".ToString();
            if (module != null)
                recHistKey = recHistKey + module.ModuleKey.ToString();

            // The sub tool keeps the module it is given, and GetSubTool later finds it by that
            // module's ModuleKey.
            RecordHistorySubToolWindow subTool = new RecordHistorySubToolWindow(CoreController, module);
            // Fill docking stacks all sub tools over the same area, so visibility alone decides
            // which one appears.
            subTool.Dock = DockStyle.Fill;
            this.Controls.Add(subTool);
        }

        /// <summary>
        /// Nothing changes when no sub tool matches; the current one stays visible.
        /// </summary>
        public void ActivateSubTool(IModule module)
        {
            RecordHistorySubToolWindow subTool = GetSubTool(module);
            if (subTool != null)
            {
                // Everything is hidden first and then the target is shown, leaving a single
                // visible sub tool.
                HideSubTools();
                subTool.Visible = true;
            }
        }

        /// <summary>
        /// Rebuilds the matching sub tool's grid; visibility is left as it is.
        /// </summary>
        public void ShowSubTool(IModule module)
        {
            RecordHistorySubToolWindow subTool = GetSubTool(module);
            if (subTool != null)
                subTool.BuildGrid();
        }

        public void RemoveSubTool(IModule module)
        {
            RecordHistorySubToolWindow subTool = GetSubTool(module);
            if (subTool != null)
            {
                // Settings are kept while the control is still intact, then it is removed from
                // Controls before Dispose so the window holds no disposed child.
                subTool.KeepSettings();
                this.Controls.Remove(subTool);
                subTool.Dispose();
            }
        }
        #endregion


        #region Private Methods
        /// <summary>
        /// Returns null straight away for a null module, so Activate, Show and Remove do nothing in
        /// that case. Otherwise the first sub tool with an equal ModuleKey is returned: given sub
        /// tools for keys 2 and 9, a request for key 9 yields the second.
        /// </summary>
        private RecordHistorySubToolWindow GetSubTool(IModule module)
        {
            if (module == null)
                return null;

            foreach (Control con in Controls)
            {
                if (con is RecordHistorySubToolWindow)
                    if (((RecordHistorySubToolWindow)con).Module.ModuleKey == module.ModuleKey)
                        return (RecordHistorySubToolWindow)con;
            }

            return null;
        }

        private void HideSubTools()
        {
            foreach (Control con in Controls)
            {
                if (con is RecordHistorySubToolWindow)
                    con.Visible = false;
            }
        }

        /// <summary>
        /// On entering AutoHide, the window is docked to the left of the dock host so it never
        /// stays auto-hidden.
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
                // Removing the handler stops teardown state changes from calling DockTo on a
                // disposing window.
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
