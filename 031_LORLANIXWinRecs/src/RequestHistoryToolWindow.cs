/*
 * Hosts one request history sub tool per module inside a single docking tool window. Each sub tool
 * fills the window, and only the one activated is visible. CreateSubTool adds a sub tool and wires
 * its RequestSelected to a handler that raises this window's own RequestSelected, so listeners
 * subscribe here once rather than per module. ActivateSubTool, ShowSubTool and RemoveSubTool find
 * their sub tool through GetSubTool by matching ModuleKey, and they do nothing when no sub tool
 * matches. Font size and settings calls go out to every hosted sub tool, and the window docks
 * itself back to the right whenever it is made to float.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// RequestHistoryToolWindow
    /// Tool window that hosts one request history sub tool per module and
    /// forwards the requests selected in them.
    /// </summary>
    public class RequestHistoryToolWindow : Xceed.DockingWindows.ToolWindow, ISubToolWindow
    {
        #region attributes
        /// <summary>
        /// Designer component container, disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region event process
        /// <summary>
        /// Raised with the record chosen in any hosted sub tool; each sub tool's event is relayed
        /// here through OnRequestSelected.
        /// </summary>
        public event RequestSelectedEvent RequestSelected;
        #endregion

        #region instantiate
        /// <summary>
        /// The key goes into the inherited Key property, and the controller is kept so that every
        /// sub tool created later receives it. StateChanged is hooked here and unhooked again in
        /// Dispose.
        /// </summary>
        public RequestHistoryToolWindow(string key, ICoreController coreController)
        {
            InitializeComponent();
            Key = key;
            CoreController = coreController;
            StateChanged += new System.EventHandler(ToolWindow_StateChanged);
        }
        #endregion

        #region properties
        /// <summary>
        /// Handed to each new sub tool in CreateSubTool and set to null in Dispose.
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
            // Sizes below 8 are raised to 8, so a request for 6 reaches the sub tools as 8, while
            // 12 passes unchanged.
            if (font < 8)
            {
                font = 8;
            }
            #endregion
            // Only RequestHistorySubToolWindow children receive the size; any other control in
            // Controls is skipped.
            foreach (var control in this.Controls)
            {
                if (control is RequestHistorySubToolWindow)
                {
                    ((RequestHistorySubToolWindow)control).SetFontSize(font);
                }
            }
        }
        /// <summary>
        /// Asks each hosted sub tool to keep its settings, the same step RemoveSubTool takes for
        /// one sub tool before disposing it.
        /// </summary>
        public void KeepSettings()
        {
            foreach (var control in this.Controls)
            {
                if (control is RequestHistorySubToolWindow)
                {
                    ((RequestHistorySubToolWindow)control).KeepSettings();
                }
            }
        }
        /// <summary>
        /// Create Sub Tool and Associate RequestSelected Event
        /// </summary>
        public void CreateSubTool(IModule module)
        {
            // No check is made for an existing sub tool with the same ModuleKey, so calling this
            // twice for one module adds two sub tools, and GetSubTool finds only the first in
            // control order.
            RequestHistorySubToolWindow subTool = new RequestHistorySubToolWindow(CoreController, module);
            // This subscription routes selections into this window's RequestSelected;
            // RemoveSubTool detaches the same handler.
            subTool.RequestSelected += new RequestSelectedEvent(RequestHistorySubToolWindow_RequestSelected);
            // Fill docking makes every sub tool cover the whole client area, so they overlap and
            // visibility decides which one is seen.
            subTool.Dock = System.Windows.Forms.DockStyle.Fill;
            Controls.Add(subTool);
        }
        /// <summary>
        /// Activate Sub Tool
        /// </summary>
        public void ActivateSubTool(IModule module)
        {
            #region validation
            RequestHistorySubToolWindow subTool = GetSubTool(module);
            #endregion

            // A null or unknown module leaves the current visibility as it was.
            if (subTool != null)
            {
                // All sub tools are hidden first, so once the next line runs exactly one sub tool
                // is visible.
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
            RequestHistorySubToolWindow subTool = GetSubTool(module);
            #endregion

            if (subTool != null)
            {
                // Rebuilds the sub tool's grid without changing its visibility; ActivateSubTool is
                // the call that makes it visible.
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
            RequestHistorySubToolWindow subTool = GetSubTool(module);
            #endregion

            if (subTool != null)
            {
                // Settings are kept while the sub tool is still intact, before it is unhooked and
                // disposed.
                subTool.KeepSettings();
                // A new delegate built on the same method and instance compares equal to the one
                // added in CreateSubTool, so this removes that handler.
                subTool.RequestSelected -= new RequestSelectedEvent(RequestHistorySubToolWindow_RequestSelected);
                // Removed from Controls before disposal, so later loops over Controls no longer
                // reach it.
                Controls.Remove(subTool);
                subTool.Dispose();
            }
        }
        #endregion

        #region private
        private RequestHistorySubToolWindow GetSubTool(IModule module)
        {
            #region validation
            if (module == null)
            {
                return null;
            }
            #endregion

            foreach (var control in Controls)
            {
                // Matches by ModuleKey rather than by module reference, so a different IModule
                // instance with the same key finds the same sub tool; the first match in control
                // order wins.
                if (control is RequestHistorySubToolWindow && ((RequestHistorySubToolWindow)control).Module.ModuleKey == module.ModuleKey)
                {
                    return (RequestHistorySubToolWindow)control;
                }
            }
            return null;
        }
        private void HideSubTools()
        {
            foreach (var control in Controls)
            {
                if (control is RequestHistorySubToolWindow)
                {
                    ((System.Windows.Forms.Control)control).Visible = false;
                }
            }
        }
        private void OnRequestSelected(cSelectRecord selectRequest)
        {
            // Raising the event with no subscribers would throw a null reference, so it is
            // skipped.
            if (RequestSelected != null)
            {
                RequestSelected(selectRequest);
            }
        }
        #endregion

        #region handlers
        private void RequestHistorySubToolWindow_RequestSelected(cSelectRecord selectRequest)
        {
            OnRequestSelected(selectRequest);
        }
        private void ToolWindow_StateChanged(object sender, System.EventArgs e)
        {
            // The window is not left floating: any change into the floating state docks it
            // straight back to the right side of the dock host.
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
            // The state handler and the controller reference are released only on a disposing
            // call; base disposal runs in both cases.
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
            Name = "RequestHistoryToolWindow";
            Size = new System.Drawing.Size(261, 289);
            ResumeLayout(false);
        }
        #endregion
    }
}
