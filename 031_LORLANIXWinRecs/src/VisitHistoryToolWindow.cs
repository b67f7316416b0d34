/*
 * Hosts one visit history sub tool per module in a single docking tool window. Each sub tool is
 * docked to fill it, and activation hides the others. CreateSubTool wires each sub tool's
 * VisitSelected to a handler that raises this window's own VisitSelected, so callers listen in one
 * place for all modules. Lookups for activating, rebuilding and removing a sub tool go through
 * GetSubTool, which matches on ModuleKey, and each of these calls does nothing when no sub tool
 * matches. Font size and settings calls reach every hosted sub tool, and the window redocks to the
 * right whenever it floats.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// VisitHistoryToolWindow
    /// Tool window that hosts one visit history sub tool per module and
    /// forwards the visits selected in them.
    /// </summary>
    public class VisitHistoryToolWindow : Xceed.DockingWindows.ToolWindow, ISubToolWindow
    {
        #region attributes
        /// <summary>
        /// Designer component container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region event process
        /// <summary>
        /// Carries the visit chosen in whichever sub tool raised its own VisitSelected.
        /// </summary>
        public event VisitSelectedEvent VisitSelected;
        #endregion

        #region instantiate
        /// <summary>
        /// The key is stored in the inherited Key property, and the controller is kept for the sub
        /// tools created later. The StateChanged subscription made here is removed in Dispose.
        /// </summary>
        public VisitHistoryToolWindow(string key, ICoreController coreController)
        {
            InitializeComponent();
            Key = key;
            CoreController = coreController;
            StateChanged += new System.EventHandler(ToolWindow_StateChanged);
        }
        #endregion

        #region properties
        /// <summary>
        /// Given to each sub tool as it is created and set to null on disposal.
        /// </summary>
        private ICoreController CoreController { get; set; }
        #endregion

        #region method
        /// <summary>
        /// Set Font Size of all of the subforms.
        /// </summary>
        /// <param name="font"></param>
        public void SetFontSize(int font)
        {
            #region validation
            // A size below 8 is clamped to 8, so 5 becomes 8 before it reaches the sub tools.
            if (font < 8)
            {
                font = 8;
            }
            #endregion
            foreach (var control in this.Controls)
            {
                // Controls that are not visit history sub tools are passed over.
                if (control is VisitHistorySubToolWindow)
                {
                    ((VisitHistorySubToolWindow)control).SetFontSize(font);
                }
            }
        }
        /// <summary>
        /// Lets every hosted sub tool keep its settings; RemoveSubTool does the same for a single
        /// sub tool before disposing it.
        /// </summary>
        public void KeepSettings()
        {
            foreach (var control in this.Controls)
            {
                if (control is VisitHistorySubToolWindow)
                {
                    ((VisitHistorySubToolWindow)control).KeepSettings();
                }
            }
        }
        /// <summary>
        /// Create Sub Tool and Associate VisitSelected Event
        /// </summary>
        public void CreateSubTool(IModule module)
        {
            // Nothing prevents a second sub tool for a module that already has one, and GetSubTool
            // would then only ever return the earlier one.
            VisitHistorySubToolWindow subTool = new VisitHistorySubToolWindow(CoreController, module);
            // Routes this sub tool's selections into this window's VisitSelected; RemoveSubTool
            // detaches the same handler.
            subTool.VisitSelected += new VisitSelectedEvent(visitHistorySubToolWindow_VisitSelected);
            // Each sub tool fills the whole client area, so the sub tools overlap and only
            // visibility tells them apart.
            subTool.Dock = System.Windows.Forms.DockStyle.Fill;
            Controls.Add(subTool);
        }
        /// <summary>
        /// Activate Sub Tool
        /// </summary>
        public void ActivateSubTool(IModule module)
        {
            #region validation
            VisitHistorySubToolWindow subTool = GetSubTool(module);
            #endregion

            // A null or unmatched module leaves every sub tool's visibility unchanged.
            if (subTool != null)
            {
                // Hiding all sub tools before showing this one leaves exactly one sub tool
                // visible.
                HideSubTools();
                subTool.Visible = true;
            }
        }
        /// <summary>
        /// Show Sub Tool
        /// </summary>
        public void ShowSubTool(IModule module)
        {
            #region validation
            VisitHistorySubToolWindow subTool = GetSubTool(module);
            #endregion

            if (subTool != null)
            {
                // Only rebuilds the grid; whether it is seen depends on ActivateSubTool.
                subTool.BuildGrid();
            }
        }
        /// <summary>
        /// Remove Sub Tool
        /// </summary>
        /// <param name="module"></param>
        public void RemoveSubTool(IModule module)
        {
            #region validation
            VisitHistorySubToolWindow subTool = GetSubTool(module);
            #endregion

            if (subTool != null)
            {
                // Settings are kept first, while the sub tool is still intact.
                subTool.KeepSettings();
                // An equal delegate on the same method and instance removes the handler that
                // CreateSubTool added.
                subTool.VisitSelected -= new VisitSelectedEvent(visitHistorySubToolWindow_VisitSelected);
                // Taken out of Controls before disposal so that later loops over Controls skip it.
                Controls.Remove(subTool);
                subTool.Dispose();
            }
        }
        #endregion
        
        #region private
        private VisitHistorySubToolWindow GetSubTool(IModule module)
        {
            #region validation
            if (module == null)
            {
                return null;
            }
            #endregion

            foreach (var control in Controls)
            {
                // Sub tools whose Module is null are skipped rather than read. The rest match by
                // ModuleKey, not by reference, and the first match in control order is returned.
                if (control is VisitHistorySubToolWindow && ((VisitHistorySubToolWindow)control).Module != null && ((VisitHistorySubToolWindow)control).Module.ModuleKey == module.ModuleKey)
                {
                    return (VisitHistorySubToolWindow)control;
                }
            }
            return null;
        }
        private void HideSubTools()
        {
            foreach (var control in Controls)
            {
                if (control is VisitHistorySubToolWindow)
                {
                    ((System.Windows.Forms.Control)control).Visible = false;
                }
            }
        }
        private void OnVisitSelected(cSelectRecord selectVisit)
        {
            // Skips raising when there are no subscribers, which would otherwise throw a null
            // reference.
            if (VisitSelected != null)
            {
                VisitSelected(selectVisit);
            }
        }
        #endregion

        #region handlers
        private void visitHistorySubToolWindow_VisitSelected(cSelectRecord selectVisit)
        {
            OnVisitSelected(selectVisit);
        }

        private void ToolWindow_StateChanged(object sender, System.EventArgs e)
        {
            // Turns any move into the floating state into a dock to the right side of the dock
            // host, so the window never stays floating.
            if (this.State == Xceed.DockingWindows.ToolWindowState.Floating)
            {
                DockTo(Xceed.DockingWindows.DockTargetHost.DockHost, Xceed.DockingWindows.DockPosition.Right);
            }
        }
        #endregion

        #region disposal
        /// <summary>
        /// Dispose of this object.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The StateChanged handler and the controller are released only when managed resources
            // are being disposed; base disposal always runs last.
            if (disposing)
            {
                StateChanged -= new System.EventHandler(ToolWindow_StateChanged);
                CoreController = null;
            }
            base.Dispose(disposing);
        }
        #endregion

        #region windows form designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "VisitHistoryToolWindow";
            Size = new System.Drawing.Size(261, 289);
            ResumeLayout(false);
        }
        #endregion
    }
}
