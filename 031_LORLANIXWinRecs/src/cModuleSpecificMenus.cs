using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using MenuItem = Xceed.SmartUI.Controls.MenuBar.MenuItem;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The module menus cModuleSpecifiMenuFactory names for modules that have no menu class of their
    /// own in this version (no action, file-create or auto-code menu is written for them, DAD's
    /// auto-code menu aside): each
    /// gives the module window (ModuleSubToolWindow) an empty menu bar, laid out as the other module
    /// menus lay theirs out. Written from their callers only.
    /// </summary>
    internal abstract class cModuleMenuBar : IModuleSpecificMenu
    {
        public virtual SmartMenuBar GetMenuBar()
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

    /// <summary>
    /// The DAD module's menu: Auto Code > Profile, shown as the SDS and NACRS menus show theirs (not on a profile, and when the
    /// user's RecordProfileDAD element is on), codes the abstract from the DAD profile picked in the record profile list
    /// (cFetchRecordProfile, the abstract's hospital and region). No file-create menu class is written for DAD.
    /// </summary>
    internal class cMenuDAD : cModuleMenuBar
    {
        public cMenuDAD(ICoreController coreController, IModule module)
        {
            CoreController = coreController;
            Module = module;
        }

        private ICoreController CoreController { get; set; }

        private IModule Module { get; set; }

        public override SmartMenuBar GetMenuBar()
        {
            SmartMenuBar menuBar = base.GetMenuBar();
            MenuItem mnuProfile = new MenuItem(CoreController.CoreControlDetail.StringResource[eStringResourceMenus.ProfileRecord]);
            mnuProfile.Visible = !Module.ModuleElement.IsProfile && cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.RecordProfileDAD));
            mnuProfile.Click += new SmartItemClickEventHandler(mnuProfile_Click);
            MainMenuItem mnuAutoCode = new MainMenuItem(CoreController.CoreControlDetail.StringResource[eStringResourceMenus.AbstractAutoCode]);
            mnuAutoCode.Items.Add(mnuProfile);
            mnuAutoCode.Visible = mnuProfile.Visible;
            menuBar.Items.Add(mnuAutoCode);
            return menuBar;
        }

        private void mnuProfile_Click(object sender, SmartItemClickEventArgs e)
        {
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) { return; }
            fFindResults findRecordProfile = new fFindResults("fFindRecordProfile", CoreController, cFetchRecordProfile.Execute(CoreController, eModuleType.DAD,
                cCommonMethods.ParseLong(Module.GetFieldElement("FK10013", 1).SystemValue), cCommonMethods.ParseLong(Module.GetFieldElement("FK10012", 1).SystemValue)));
            findRecordProfile.ShowDialog();
            cSearchResult searchResult = findRecordProfile.SearchResult;
            if (searchResult == null || searchResult.ModuleID == eModuleID.None) { return; }
            long recordKey = searchResult.RecordKey;
            searchResult.Dispose();
            new cAutoCodeVisit(Module).Execute(recordKey);
        }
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
