/*
 * Fills fWinRecs.mnuOptions from cOptionsMenu, which works from the user's profile, and hides the
 * menu when no item is added. A click whose Tag holds an eMaintenanceWorkType passes the login
 * check and then goes to cLoadOptionsWorkType. The Maintenance and Tools menus use the same Tag
 * type.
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
    /// OptionsMenu Menu
    /// Actions
    /// <list type="task">A. Build the menu</list>
    /// <list type="task">B. Menu items click event</list>
    /// </summary>
    class cWinRecsScreenOptionsMenu
    {
        public cWinRecsScreenOptionsMenu(fWinRecs winRecsScreen)
        {
            this.WinRecsScreen = winRecsScreen;
            this.BuildMenu();
        }

        private fWinRecs WinRecsScreen { get; set; }

        private void BuildMenu()
        {
            cOptionsMenu optionsMenu = new cOptionsMenu(this.WinRecsScreen.CoreController.CoreControlDetail.Profile);
            List<MenuItem> menuItems = optionsMenu.Execute(this.MenuItemsHandler);
            foreach (MenuItem item in menuItems)
            {
                // Null entries from cOptionsMenu are dropped before they are added.
                if (item != null)
                {
                    this.WinRecsScreen.mnuOptions.Items.Add(item);
                }
            }
            // The Options menu stays visible only if at least one non-null item was added.
            this.WinRecsScreen.mnuOptions.Visible = (this.WinRecsScreen.mnuOptions.Items.Count > 0);
        }

        private void MenuItemsHandler(object sender, SmartItemClickEventArgs e)
        {
            // Any other sender or Tag type makes the click a no-op.
            if (!(sender is MenuItem)) { return; }
            if (!(((MenuItem)sender).Tag is eMaintenanceWorkType)) { return; }
            this.DoMenuItemsHandler((eMaintenanceWorkType)((MenuItem)sender).Tag);
        }

        private void DoMenuItemsHandler(eMaintenanceWorkType maintenanceWorkType)
        {
            // When the login check returns false, nothing is loaded.
            if (!cCheckLogInStatus.GetInstance().Execute()) { return; }
            cLoadOptionsWorkType.Execute(this.WinRecsScreen.CoreController, maintenanceWorkType);
        }
    }
}
