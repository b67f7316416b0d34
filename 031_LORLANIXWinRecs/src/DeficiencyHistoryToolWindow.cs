/*
 * Keeps one deficiency history sub tool per module inside a single dockable tool window and passes
 * the owner's calls on to them. CreateSubTool adds a sub tool that fills the window.
 * ActivateSubTool hides every sub tool and shows the one whose ModuleKey matches. ShowSubTool
 * rebuilds that sub tool's grid, and RemoveSubTool saves its settings before disposing it. A
 * selection made in any sub tool is relayed outward through DeficiencySelected. Whenever the
 * window starts floating, it docks itself again on the left of its dock host.
 */
using LORLANIX.ClassInterfaces;
using Xceed.DockingWindows;

namespace LORLANIX.WinRecs
{
    public partial class DeficiencyHistoryToolWindow : ToolWindow, ISubToolWindow
    {
        /// <summary>
        /// Raised only by OnDeficiencySelected, with the record a sub tool reported, so subscribers
        /// never need to attach to individual sub tools.
        /// </summary>
        public event DeficiencySelectedEvent DeficiencySelected;

        #region Public Methods

        public DeficiencyHistoryToolWindow(string key, ICoreController coreController)
        {
            InitializeComponent();

            Key = key;

            // Stored only so that it can be handed to each sub tool built later in CreateSubTool;
            // Dispose sets it back to null.
            this.CoreController = coreController;

            // Attached here and detached in Dispose, so the floating check runs for as long as the
            // window lives.
            this.StateChanged += ToolWindow_StateChanged;
        }

        #endregion Public Methods

        #region Private Properties

        private ICoreController CoreController { get; set; }

        #endregion Private Properties

        #region Public Methods.

        public void SetFontSize(int font)
        {
            // Sizes below 8 are raised to 8 before being passed on: 6 becomes 8 while 12 stays 12.
            // There is no upper limit.
            if (font < 8)
            {
                font = 8;
            }

            // Only children of the sub tool type receive the size; any other child control is
            // skipped.
            foreach (System.Windows.Forms.Control control in this.Controls)
            {
                if (control is DeficiencyHistorySubToolWindow)
                {
                    ((DeficiencyHistorySubToolWindow)control).SetFontSize(font);
                }
            }
        }

        public void KeepSettings()
        {
            // Every sub tool saves its settings, and all of them stay in place.
            foreach (System.Windows.Forms.Control control in this.Controls)
            {
                if (control is DeficiencyHistorySubToolWindow)
                {
                    ((DeficiencyHistorySubToolWindow)control).KeepSettings();
                }
            }
        }

        public void CreateSubTool(IModule module)
        {
            string subToolName = "def";

            if (module != null)
            {
                subToolName += module.ModuleKey.ToString();
            }

            // The new sub tool shares this window's controller and is wired to the relay handler
            // before it is added, so its first selection already reaches DeficiencySelected.
            DeficiencyHistorySubToolWindow subTool = new DeficiencyHistorySubToolWindow(CoreController, module);
            subTool.DeficiencySelected += DeficiencyHistorySubToolWindow_DeficiencySelected;
            // Because every sub tool fills the whole window, they lie on top of each other and
            // ActivateSubTool decides which one shows. No check is made for an existing sub tool
            // with the same module.
            subTool.Dock = System.Windows.Forms.DockStyle.Fill;
            Controls.Add(subTool);
        }

        public void ActivateSubTool(IModule module)
        {
            // When nothing matches, including a null module, no sub tool is hidden and the current
            // view stays as it is.
            DeficiencyHistorySubToolWindow subTool = GetSubTool(module);
            if (subTool != null)
            {
                // Hiding them all before showing the match leaves exactly one sub tool of this
                // type visible.
                HideSubTools();
                subTool.Visible = true;
            }
        }

        public void ShowSubTool(IModule module)
        {
            DeficiencyHistorySubToolWindow subTool = GetSubTool(module);
            if (subTool != null)
            {
                // This only rebuilds the matching grid; it does not change which sub tool is
                // visible.
                subTool.BuildGrid();
            }
        }

        public void RemoveSubTool(IModule module)
        {
            DeficiencyHistorySubToolWindow subTool = GetSubTool(module);
            if (subTool != null)
            {
                // Settings are saved while the control is still intact. The handler is then
                // detached so that the disposed sub tool holds no link back to this window. The
                // control is also taken out of Controls before Dispose.
                subTool.KeepSettings();
                subTool.DeficiencySelected -= DeficiencyHistorySubToolWindow_DeficiencySelected;
                Controls.Remove(subTool);
                subTool.Dispose();
            }
        }
        #endregion

        #region Private Methods.
        /// <summary>
        /// Returns the first sub tool in Controls order whose module has the same ModuleKey.
        /// Returns null for a null module or when nothing matches.
        /// </summary>
        private DeficiencyHistorySubToolWindow GetSubTool(IModule module)
        {
            if (module == null)
            {
                return null;
            }

            foreach (System.Windows.Forms.Control control in Controls)
            {
                if (control is DeficiencyHistorySubToolWindow && ((DeficiencyHistorySubToolWindow)control).Module.ModuleKey == module.ModuleKey)
                {
                    return (DeficiencyHistorySubToolWindow)control;
                }
            }

            return null;
        }

        private void HideSubTools()
        {
            foreach (System.Windows.Forms.Control control in Controls)
            {
                if (control is DeficiencyHistorySubToolWindow)
                {
                    control.Visible = false;
                }
            }
        }

        private void OnDeficiencySelected(cSelectRecord selectDeficiency)
        {
            // Does nothing when there are no subscribers.
            DeficiencySelected?.Invoke(selectDeficiency);
        }

        #endregion

        void DeficiencyHistorySubToolWindow_DeficiencySelected(cSelectRecord selectDeficiency)
        {
            OnDeficiencySelected(selectDeficiency);
        }

        private void ToolWindow_StateChanged(object sender, System.EventArgs e)
        {
            // A floating window is docked straight back on the left of the dock host, so it never
            // stays floating.
            if (State == ToolWindowState.Floating)
            {
                DockTo(DockTargetHost.DockHost, DockPosition.Left);
            }
        }

        #region Dispose.

        /// <summary>
        /// Managed cleanup runs only when disposing is true. It releases the designer components,
        /// the StateChanged handler and the controller reference, then hands over to the base
        /// class.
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
