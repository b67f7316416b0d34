/*
 * Provides field definition sub tools only for modules of the Search, SearchFile, Browse and
 * BrowseScreen types, one per module, inside a single dockable tool window. CreateSubTool and
 * GetSubTool apply the same type filter, so for any other module, creating, activating, building
 * and removing all do nothing. A new sub tool takes its font size from the module's profile as
 * soon as it is added. The window re-docks on the left of its dock host whenever it starts
 * floating.
 */
using LORLANIX.ClassInterfaces;
using Xceed.DockingWindows;
using System.Windows.Forms;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    public partial class FieldDefinitionToolWindow : ToolWindow
    {
        #region Public Methods

        public FieldDefinitionToolWindow(string key, ICoreController coreController)
        {
            InitializeComponent();

            Key = key;

            // Handed to each new sub tool and cleared in Dispose.
            this.CoreController = coreController;

            // Removed again in Dispose.
            this.StateChanged += ToolWindow_StateChanged;
        }

        #endregion Public Methods

        #region Private Properties

        private ICoreController CoreController { get; set; }

        #endregion Private Properties

        #region Public Methods.

        public void SetFontSize(int font)
        {
            // Any size below 8 becomes 8 before it reaches the sub tools; there is no upper bound.
            if (font < 8)
            {
                font = 8;
            }

            foreach (System.Windows.Forms.Control control in this.Controls)
            {
                if (control is FieldDefinitionSubToolWindow)
                {
                    ((FieldDefinitionSubToolWindow)control).SetFontSize(font);
                }
            }

        }
        
        public void KeepSettings()
        {
        }

        public void CreateSubTool(IModule module)
        {
            string subToolName = "fldDefinition";

            if (module != null)
            {
                subToolName += module.ModuleKey.ToString();
            }

            // Only these four module types get a sub tool; for every other type the method returns
            // before creating anything.
            if (module.ModuleElement.ModuleType != eModuleType.Search && module.ModuleElement.ModuleType != eModuleType.SearchFile && module.ModuleElement.ModuleType != eModuleType.Browse && module.ModuleElement.ModuleType != eModuleType.BrowseScreen)
            {
                return;
            }

            FieldDefinitionSubToolWindow subTool = new FieldDefinitionSubToolWindow(CoreController, module);
            subTool.Dock = System.Windows.Forms.DockStyle.Fill;
            // The sub tool fills the window, so several are stacked and ActivateSubTool picks the
            // visible one.
            Controls.Add(subTool);
            // The profile's font size element is read as text and parsed to an integer. It is then
            // set directly on the sub tool, so it does not pass through the minimum of 8 applied
            // by SetFontSize.
            subTool.SetFontSize(cCommonMethods.ParseInteger(module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));
        }

        public void ActivateSubTool(IModule module)
        {
            // Modules of other types, and a null module, give no sub tool, so nothing changes.
            FieldDefinitionSubToolWindow subTool = GetSubTool(module);
            if (subTool != null)
            {
                // After hiding every sub tool, the match is the only visible one.
                HideSubTools();
                subTool.Visible = true;
            }
        }

        public void ShowSubTool(IModule module)
        {
            FieldDefinitionSubToolWindow subTool = GetSubTool(module);
            // Build runs only when a sub tool was found.
            subTool?.Build();
        }

        public void RemoveSubTool(IModule module)
        {
            FieldDefinitionSubToolWindow subTool = GetSubTool(module);
            if (subTool != null)
            {
                // The sub tool is removed from Controls and then disposed; no settings are saved
                // first.
                Controls.Remove(subTool);
                subTool.Dispose();
            }
        }
        #endregion

        #region Private Methods.
        private FieldDefinitionSubToolWindow GetSubTool(IModule module)
        {
            if (module == null)
            {
                return null;
            }

            // Repeats the type filter from CreateSubTool, so modules that never received a sub
            // tool return null straight away without scanning Controls.
            if (module.ModuleElement.ModuleType != eModuleType.Search && module.ModuleElement.ModuleType != eModuleType.SearchFile && module.ModuleElement.ModuleType != eModuleType.Browse && module.ModuleElement.ModuleType != eModuleType.BrowseScreen)
            {
                return null;
            }

            foreach (System.Windows.Forms.Control control in Controls)
            {
                // The first sub tool in Controls order with an equal ModuleKey wins.
                if (control is FieldDefinitionSubToolWindow && ((FieldDefinitionSubToolWindow)control).Module.ModuleKey == module.ModuleKey)
                {
                    return (FieldDefinitionSubToolWindow)control;
                }
            }

            return null;
        }

        private void HideSubTools()
        {
            foreach (System.Windows.Forms.Control control in Controls)
            {
                if (control is FieldDefinitionSubToolWindow)
                {
                    control.Visible = false;
                }
            }
        }
        #endregion
        private void ToolWindow_StateChanged(object sender, System.EventArgs e)
        {
            // A floating window is docked back to the left of the dock host.
            if (State == ToolWindowState.Floating)
            {
                DockTo(DockTargetHost.DockHost, DockPosition.Left);
            }
        }

        #region Dispose.

        /// <summary>
        /// Only when disposing is true are the components, the state handler and the controller
        /// released; base disposal follows in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
#pragma warning disable IDE0079 // Remove unnecessary suppression
#pragma warning disable VSTHRD002 // Avoid problematic synchronous waits
            if (disposing && (components != null))
            {
                components.Dispose();
            }
#pragma warning restore VSTHRD002 // Avoid problematic synchronous waits
#pragma warning restore IDE0079 // Remove unnecessary suppression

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
