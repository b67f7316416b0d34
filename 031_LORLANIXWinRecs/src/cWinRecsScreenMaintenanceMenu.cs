/*
 * Fills fWinRecs.mnuMaintenance once, when the object is constructed, using the items
 * cMaintenanceMenu builds from the user's profile. The menu is hidden when no item is added. Each
 * item's click comes back to MenuItemsHandler. If its Tag holds an eMaintenanceWorkType, the work
 * type goes to cLoadSystemMaintWorkType, but only after the login check passes.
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
    /// MaintenanceMenu Menu
    /// Actions
    /// <list type="task">A. Build the menu</list>
    /// <list type="task">B. Menu items click event</list>
    /// </summary>
    class cWinRecsScreenMaintenanceMenu
    {
        public cWinRecsScreenMaintenanceMenu(fWinRecs winRecsScreen)
        {
            this.WinRecsScreen = winRecsScreen;
            this.BuildMenu();
        }

        private fWinRecs WinRecsScreen { get; set; }

        private void BuildMenu()
        {
            cMaintenanceMenu maintenanceMenu = new cMaintenanceMenu(this.WinRecsScreen.CoreController.CoreControlDetail.Profile);
            List<MenuItem> menuItems = maintenanceMenu.Execute(this.MenuItemsHandler);
            foreach (MenuItem item in menuItems)
            {
                // Null entries are skipped, so the visibility test below counts only real items.
                if (item != null)
                {
                    this.WinRecsScreen.mnuMaintenance.Items.Add(item);
                }
            }
            // When cMaintenanceMenu returns nothing but nulls, or nothing at all, the Maintenance
            // menu is hidden.
            this.WinRecsScreen.mnuMaintenance.Visible = (this.WinRecsScreen.mnuMaintenance.Items.Count > 0);
        }

        private void MenuItemsHandler(object sender, SmartItemClickEventArgs e)
        {
            // Senders that are not a MenuItem, or whose Tag is not a work type, are ignored
            // silently.
            if (!(sender is MenuItem)) { return; }
            if (!(((MenuItem)sender).Tag is eMaintenanceWorkType)) { return; }
            this.DoMenuItemsHandler((eMaintenanceWorkType)((MenuItem)sender).Tag);
        }

        private void DoMenuItemsHandler(eMaintenanceWorkType maintenanceWorkType)
        {
            // The login check runs on every click. When it fails, nothing is loaded.
            if (!cCheckLogInStatus.GetInstance().Execute()) { return; }
            cLoadSystemMaintWorkType.Execute(this.WinRecsScreen.CoreController, maintenanceWorkType);
        }
    }
}
