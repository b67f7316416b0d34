/*
 * Fills fWinRecs.mnuModules with the items cModuleMenuItems builds, then may open a module
 * straight away. With exactly one module, that module opens. Otherwise, the profile's
 * DefaultModuleID opens when it parses to something other than None. Clicks whose Tag is an
 * eModuleID go through the login check to cModuleCreate. This menu's visibility is never changed
 * here.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using MenuItem = Xceed.SmartUI.Controls.MenuBar.MenuItem;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Module Menu
    /// Actions
    /// <list type="task">A. Build the menu</list>
    /// <list type="task">B. Menu items click event</list>
    /// </summary>
    class cWinRecsScreenModuleMenu
    {
        public cWinRecsScreenModuleMenu(fWinRecs winRecsScreen)
        {
            this.WinRecsScreen = winRecsScreen;
            this.BuildMenu();
        }

        private fWinRecs WinRecsScreen { get; set; }

        private void BuildMenu()
        {
            cModuleMenuItems mods = new cModuleMenuItems(this.WinRecsScreen.CoreController);
            List<SmartItem> smartItems = mods.Menu(this.MenuItemsHandler);
            foreach (SmartItem item in smartItems)
            {
                if (item != null)
                {
                    this.WinRecsScreen.mnuModules.Items.Add(item);
                }
            }
            // With one module it opens directly, and the DefaultModuleID setting is not consulted.
            if (mods.Count == 1)
            {
                this.DoMenuItemsHandler(mods.ModuleID);
                return;
            }
            // A missing or unparseable default parses to None, so with several modules and no
            // default, nothing opens until the user clicks. The profile element is read and parsed
            // a second time for the call below.
            if (cCommonMethods.ParseEnum<eModuleID>(this.WinRecsScreen.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DefaultModuleID), eModuleID.None) != eModuleID.None)
            {
                this.DoMenuItemsHandler(cCommonMethods.ParseEnum<eModuleID>(this.WinRecsScreen.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DefaultModuleID), eModuleID.None));
            }
        }

        private void MenuItemsHandler(object sender, SmartItemClickEventArgs e)
        {
            if (!(sender is MenuItem)) { return; }
            if (!(((MenuItem)sender).Tag is eModuleID)) { return; }
            this.DoMenuItemsHandler((eModuleID)((MenuItem)sender).Tag);
        }

        private void DoMenuItemsHandler(eModuleID moduleID)
        {
            // The modules opened automatically during BuildMenu also pass this login check.
            if (!cCheckLogInStatus.GetInstance().Execute()) { return; }
            cModuleCreate.Execute(this.WinRecsScreen.CoreController, moduleID);
        }
    }
}
