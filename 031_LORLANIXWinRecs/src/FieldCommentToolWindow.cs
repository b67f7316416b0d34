/*
 * Gives each module its own field comment sub tool, stacked inside one dockable tool window. The
 * owner adds sub tools, then switches between them by module, so only the active one is visible.
 * Lookup walks Controls and compares ModuleKey values, skipping sub tools that have no module.
 * Removing a sub tool takes it out of Controls and disposes it. Font size and settings calls go to
 * every sub tool. The window docks itself back to the left whenever it floats.
 */
using LORLANIX.ClassInterfaces;
using Xceed.DockingWindows;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    public partial class FieldCommentToolWindow : ToolWindow
    {
        #region Public Methods

        public FieldCommentToolWindow(string key, ICoreController coreController)
        {
            InitializeComponent();

            Key = key;

            // Stored for new sub tools only and set to null in Dispose.
            this.CoreController = coreController;

            // Detached again in Dispose.
            this.StateChanged += ToolWindow_StateChanged;
        }

        #endregion Public Methods

        #region Private Properties

        private ICoreController CoreController { get; set; }

        #endregion Private Properties

        #region Public Methods.

        public void SetFontSize(int font)
        {
            // A size below 8 is replaced by 8 before forwarding (4 gives 8, 10 stays 10).
            if (font < 8)
            {
                font = 8;
            }

            foreach (System.Windows.Forms.Control control in this.Controls)
            {
                if (control is FieldCommentSubToolWindow)
                {
                    ((FieldCommentSubToolWindow)control).SetFontSize(font);
                }
            }

        }

        public void KeepSettings()
        {
            // Forwards the save request to every field comment sub tool.
            foreach (System.Windows.Forms.Control control in this.Controls)
            {
                if (control is FieldCommentSubToolWindow)
                {
                    ((FieldCommentSubToolWindow)control).KeepSettings();
                }
            }
        }

        public void CreateSubTool(IModule module)
        {
            string subToolName = "fldComment";

            if (module != null)
            {
                subToolName += module.ModuleKey.ToString();
            }

            // No event is wired, so removal needs no handler cleanup.
            FieldCommentSubToolWindow subTool = new FieldCommentSubToolWindow(CoreController, module);
            // Filling the window stacks the sub tools; ActivateSubTool makes one visible. A second
            // call for the same module adds another sub tool.
            subTool.Dock = System.Windows.Forms.DockStyle.Fill;
            Controls.Add(subTool);
        }

        public void ActivateSubTool(IModule module)
        {
            // Without a match, visibility is left unchanged.
            FieldCommentSubToolWindow subTool = GetSubTool(module);
            if (subTool != null)
            {
                // Clearing all sub tools first ensures only the matched one is visible afterwards.
                HideSubTools();
                subTool.Visible = true;
            }
        }

        public void ShowSubTool(IModule module)
        {
            FieldCommentSubToolWindow subTool = GetSubTool(module);
        }

        public void RemoveSubTool(IModule module)
        {
            FieldCommentSubToolWindow subTool = GetSubTool(module);
            if (subTool != null)
            {
                // Unlike the other tool windows, no settings are saved here; the sub tool is
                // detached from Controls and then disposed.
                Controls.Remove(subTool);
                subTool.Dispose();
            }
        }
        #endregion

        #region Private Methods.
        private FieldCommentSubToolWindow GetSubTool(IModule module)
        {
            if (module == null)
            {
                return null;
            }

            foreach (System.Windows.Forms.Control control in Controls)
            {
                // The Module null test lets sub tools created without a module sit in Controls
                // without breaking the lookup. Such sub tools are never matched, so they cannot be
                // activated or removed through it.
                if (control is FieldCommentSubToolWindow && ((FieldCommentSubToolWindow)control).Module != null && ((FieldCommentSubToolWindow)control).Module.ModuleKey == module.ModuleKey)
                {
                    return (FieldCommentSubToolWindow)control;
                }
            }

            return null;
        }

        private void HideSubTools()
        {
            foreach (System.Windows.Forms.Control control in Controls)
            {
                if (control is FieldCommentSubToolWindow)
                {
                    control.Visible = false;
                }
            }
        }
        #endregion
        private void ToolWindow_StateChanged(object sender, System.EventArgs e)
        {
            // The floating state is undone at once by docking to the left of the dock host.
            if (State == ToolWindowState.Floating)
            {
                DockTo(DockTargetHost.DockHost, DockPosition.Left);
            }
        }

        #region Dispose.

        /// <summary>
        /// When disposing is true, the components, the state handler and the controller are
        /// released, and then the base class disposes the window.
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
