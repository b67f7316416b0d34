/*
 * Keeps a set of deficiency list sub tools, one per module, stacked inside one dockable tool
 * window. The owner creates, activates, rebuilds and removes them by module. The window finds each
 * sub tool by scanning Controls for a matching ModuleKey. A selection in any sub tool travels
 * through this window's handler and comes out as DeficiencyListSelected. Font size and saved
 * settings are pushed down to every sub tool. The window refuses to float and re-docks on the left
 * of the dock host.
 */
using LORLANIX.ClassInterfaces;
using Xceed.DockingWindows;

namespace LORLANIX.WinRecs
{
    public partial class DeficiencyListToolWindow : ToolWindow, ISubToolWindow
    {

        /// <summary>
        /// Listeners attach here once instead of to each sub tool, since every sub tool's
        /// DeficiencyListSelected is forwarded to this event.
        /// </summary>
        public event DeficiencyListSelectedEvent DeficiencyListSelected;

        #region Public Methods

        public DeficiencyListToolWindow(string key, ICoreController coreController)
        {
            InitializeComponent();

            Key = key;

            // The controller is not used by this window itself; it is passed to each new sub tool
            // and cleared in Dispose.
            this.CoreController = coreController;

            // The handler is removed again in Dispose, which keeps this subscription paired with
            // the window's lifetime.
            this.StateChanged += ToolWindow_StateChanged;
        }

        #endregion Public Methods

        #region Private Properties

        private ICoreController CoreController { get; set; }

        #endregion Private Properties

        #region Public Methods.

        public void SetFontSize(int font)
        {
            // Enforces a minimum of 8, so a request for 7 sends 8 to the sub tools; larger values
            // pass through unchanged.
            if (font < 8)
            {
                font = 8;
            }

            foreach (System.Windows.Forms.Control control in this.Controls)
            {
                if (control is DeficiencyListSubToolWindow)
                {
                    ((DeficiencyListSubToolWindow)control).SetFontSize(font);
                }
            }

        }

        public void KeepSettings()
        {
            // Each sub tool of the list type is asked to persist its settings; other child
            // controls are ignored.
            foreach (System.Windows.Forms.Control control in this.Controls)
            {
                if (control is DeficiencyListSubToolWindow)
                {
                    ((DeficiencyListSubToolWindow)control).KeepSettings();
                }
            }
        }

        public void CreateSubTool(IModule module)
        {
            string subToolName = "defList";

            if (module != null)
            {
                subToolName += module.ModuleKey.ToString();
            }

            // The relay handler is attached before the control joins Controls, and RemoveSubTool
            // detaches it again.
            DeficiencyListSubToolWindow subTool = new DeficiencyListSubToolWindow(CoreController, module);
            subTool.DeficiencyListSelected += DeficiencyListSubToolWindow_DeficiencySelected;
            // Filling the window means only visibility separates the sub tools. Calling this twice
            // for one module adds a second sub tool, and lookups will then find the earlier one.
            subTool.Dock = System.Windows.Forms.DockStyle.Fill;
            Controls.Add(subTool);
        }

        public void ActivateSubTool(IModule module)
        {
            // When there is no match, nothing is hidden or shown.
            DeficiencyListSubToolWindow subTool = GetSubTool(module);
            if (subTool != null)
            {
                // Hiding every sub tool first guarantees that the matching one is the only one
                // left visible.
                HideSubTools();
                subTool.Visible = true;
            }
        }

        public void ShowSubTool(IModule module)
        {
            DeficiencyListSubToolWindow subTool = GetSubTool(module);
            if (subTool != null)
            {
                // Rebuilds the grid of the matching sub tool only; visibility is left to
                // ActivateSubTool.
                subTool.BuildGrid();
            }
        }

        public void RemoveSubTool(IModule module)
        {
            DeficiencyListSubToolWindow subTool = GetSubTool(module);
            if (subTool != null)
            {
                // The order matters: settings are kept while the sub tool still exists, the event
                // link is cut, the control leaves Controls, and only then is it disposed.
                subTool.KeepSettings();
                subTool.DeficiencyListSelected -= DeficiencyListSubToolWindow_DeficiencySelected;
                Controls.Remove(subTool);
                subTool.Dispose();
            }
        }
        #endregion

        #region Private Methods.
        /// <summary>
        /// Performs a linear scan of Controls. It yields the first sub tool whose module key equals
        /// the given module's key, or null when the module is null or no key matches.
        /// </summary>
        private DeficiencyListSubToolWindow GetSubTool(IModule module)
        {
            if (module == null)
            {
                return null;
            }

            foreach (System.Windows.Forms.Control control in Controls)
            {
                if (control is DeficiencyListSubToolWindow && ((DeficiencyListSubToolWindow)control).Module.ModuleKey == module.ModuleKey)
                {
                    return (DeficiencyListSubToolWindow)control;
                }
            }

            return null;
        }

        private void HideSubTools()
        {
            foreach (System.Windows.Forms.Control control in Controls)
            {
                if (control is DeficiencyListSubToolWindow)
                {
                    control.Visible = false;
                }
            }
        }

        private void OnDeficiencySelected(cSelectRecord selectDeficiency)
        {
            // The null test skips the call when no handler is attached.
            if (DeficiencyListSelected != null) DeficiencyListSelected.Invoke(selectDeficiency);
        }
        #endregion

        /// <summary>
        /// Attached to every sub tool's DeficiencyListSelected in CreateSubTool. It passes the
        /// record on unchanged.
        /// </summary>
        void DeficiencyListSubToolWindow_DeficiencySelected(cSelectRecord selectDeficiency)
        {
            OnDeficiencySelected(selectDeficiency);
        }

        private void ToolWindow_StateChanged(object sender, System.EventArgs e)
        {
            // Only the floating state triggers a move; the window is docked to the left of the
            // dock host.
            if (State == ToolWindowState.Floating)
            {
                DockTo(DockTargetHost.DockHost, DockPosition.Left);
            }
        }

        #region Dispose.

        /// <summary>
        /// When disposing is true, the designer container is disposed, the state handler is
        /// detached and the controller reference is dropped, before base cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (disposing)
            {
                this.StateChanged -= ToolWindow_StateChanged;
                this.CoreController = null;
            }
            base.Dispose(disposing);
        }

        #endregion Dispose
    }
}
