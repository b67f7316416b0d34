using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using Xceed.SmartUI.Controls.MenuBar;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The module menus cModuleSpecifiMenuFactory names for modules that have no menu class of their
    /// own in this version (no action, file-create or auto-code menu is written for them): each
    /// gives the module window (ModuleSubToolWindow) an empty menu bar, laid out as the other module
    /// menus lay theirs out. Written from their callers only.
    /// </summary>
    internal abstract class cModuleMenuBar : IModuleSpecificMenu
    {
        public SmartMenuBar GetMenuBar()
        {
            // The window resumes the layout once the bar is added.
            SmartMenuBar menuBar = new SmartMenuBar();
            menuBar.SuspendLayout();
            menuBar.Dock = DockStyle.Top;
            menuBar.Name = "menuStrip";
            menuBar.TabIndex = 0;
            return menuBar;
        }

        public void Dispose()
        {
        }
    }

    internal class cMenuCPI : cModuleMenuBar
    {
        public cMenuCPI(ICoreController coreController, IModule module) { }
    }

    internal class cMenuVOL : cModuleMenuBar
    {
        public cMenuVOL(ICoreController coreController, IModule module) { }
    }

    internal class cMenuDEF : cModuleMenuBar
    {
        public cMenuDEF(ICoreController coreController, IModule module) { }
    }

    internal class cMenuLOC : cModuleMenuBar
    {
        public cMenuLOC(ICoreController coreController, IModule module) { }
    }

    internal class cMenuDAD : cModuleMenuBar
    {
        public cMenuDAD(ICoreController coreController, IModule module) { }
    }

    internal class cMenuZENVAFEN : cModuleMenuBar
    {
        public cMenuZENVAFEN(ICoreController coreController, IModule module) { }
    }

    internal class cMenuIRRS : cModuleMenuBar
    {
        public cMenuIRRS(ICoreController coreController, IModule module) { }
    }

    internal class cMenuMHRS : cModuleMenuBar
    {
        public cMenuMHRS(ICoreController coreController, IModule module) { }
    }
}
