/*
 * Fills fWinRecs.mnuTools once, from cToolsMenu, which is given the whole CoreController rather
 * than only the profile. The menu is hidden when no item is added. A click whose Tag is an
 * eMaintenanceWorkType goes through the login check to cLoadToolsWorkType.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using MenuItem = Xceed.SmartUI.Controls.MenuBar.MenuItem;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Tools Menu
    /// Actions
    /// <list type="task">A. Build the menu</list>
    /// <list type="task">B. Menu items click event</list>
    /// </summary>
    class cWinRecsScreenToolsMenu
    {
        public cWinRecsScreenToolsMenu(fWinRecs winRecsScreen)
        {
            this.WinRecsScreen = winRecsScreen;
            this.BuildMenu();
        }

        private fWinRecs WinRecsScreen { get; set; }

        private void BuildMenu()
        {
            cToolsMenu toolsMenu = new cToolsMenu(this.WinRecsScreen.CoreController);
            List<MenuItem> menuItems = toolsMenu.Execute(this.MenuItemsHandler);
            foreach (MenuItem item in menuItems)
            {
                // Null entries are skipped, so they neither show up nor count toward visibility.
                if (item != null)
                {
                    this.WinRecsScreen.mnuTools.Items.Add(item);
                }
            }
            // The Tools menu is hidden when no non-null item was added.
            this.WinRecsScreen.mnuTools.Visible = (this.WinRecsScreen.mnuTools.Items.Count > 0);
        }

        private void MenuItemsHandler(object sender, SmartItemClickEventArgs e)
        {
            // Senders that are not a MenuItem, or whose Tag is not a work type, leave the click
            // unhandled.
            if (!(sender is MenuItem)) { return; }
            if (!(((MenuItem)sender).Tag is eMaintenanceWorkType)) { return; }
            this.DoMenuItemsHandler((eMaintenanceWorkType)((MenuItem)sender).Tag);
        }

        private void DoMenuItemsHandler(eMaintenanceWorkType maintenanceWorkType)
        {
            // Every click rechecks login before the work type is loaded.
            if (!cCheckLogInStatus.GetInstance().Execute()) { return; }
            cLoadToolsWorkType.Execute(this.WinRecsScreen.CoreController, maintenanceWorkType);
        }
    }
}
