/*
 * Drives the Recent Records menu of fWinRecs. The constructor creates the screen's cRecentMenu
 * with this class's click handler. Execute and Remove change that list for a module's current
 * record and then rebuild the menu. A click raises RecentVisitSelected with the entry's module and
 * record key, and opening the record is left to subscribers. Nothing here saves the list; that is
 * done by cRecentMenu.Keep.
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
    /// RecentMenu menu
    /// <remarks>
    /// <para>
    /// Actions
    /// <list type="task">A. Build the menu</list>
    /// <list type="task">B. Menu items click event</list>
    /// </para>
    /// </remarks>
    /// </summary>
    class cWinRecsScreenRecentMenu
    {
        public event RecentVisitSelectedEvent RecentVisitSelected;
        
        public cWinRecsScreenRecentMenu(fWinRecs winRecsScreen)
        {
            this.WinRecsScreen = winRecsScreen;
            // The list lives on fWinRecs, but its click handler is this class's method, so clicks
            // on any built item come back here.
            this.WinRecsScreen.RecentMenu = new cRecentMenu(winRecsScreen.CoreController.CoreControlDetail.User, this.mnuRecentRecords_MenuItemsHandler);
            this.BuildMenu();
        }

        public void Execute(IModule module)
        {
            // The 0 passed here is overwritten by Include anyway. A record that is already listed
            // moves to the top and takes the new caption, and a new record is added at the top.
            this.WinRecsScreen.RecentMenu.Include(new cRecentMenuItem(module.CoreController.CoreControlDetail.User.UserID, module.ModuleElement.ModuleID, module.ModuleDataAccess.RecordKey, module.ModuleElement.RecordElement.MenuRecordDescription, 0));
            this.BuildMenu();
        }

        /// <summary>
        /// Delete the recent menu item
        /// </summary>
        /// <param name="module"></param>
        public void Remove(IModule module)
        {
            // The lookup uses only the module and the record key, so the caption and order of this
            // probe entry play no part.
            this.WinRecsScreen.RecentMenu.Remove(new cRecentMenuItem(module.CoreController.CoreControlDetail.User.UserID, module.ModuleElement.ModuleID, module.ModuleDataAccess.RecordKey, module.ModuleElement.RecordElement.MenuRecordDescription, 0));
            this.BuildMenu();
        }

        private fWinRecs WinRecsScreen { get; set; }

        private void BuildMenu()
        {
            // Build returns new MenuItem objects each time, so the old items are cleared to keep
            // entries from repeating.
            this.WinRecsScreen.mnuRecentRecords.Items.Clear();
            foreach (MenuItem item in this.WinRecsScreen.RecentMenu.Execute())
            {
                if (item != null)
                {
                    this.WinRecsScreen.mnuRecentRecords.Items.Add(item);
                }
            }
        }

        private void OnRecentVisitSelectedEvent(eModuleID moduleID, long recordKey)
        {
            // With no subscribers, a click on a recent entry does nothing.
            if (this.RecentVisitSelected == null) { return; }
            this.RecentVisitSelected(moduleID, recordKey);
        }

        #region eventMenu

        private void mnuRecentRecords_MenuItemsHandler(object sender, SmartItemClickEventArgs e)
        {
            if (!(sender is MenuItem)) { return; }
            if (!(((MenuItem)sender).Tag is cRecentMenuItem)) { return; }
            // Both values come from the cRecentMenuItem that Build stored in the item's Tag.
            this.OnRecentVisitSelectedEvent(((cRecentMenuItem)((MenuItem)sender).Tag).ModuleID, ((cRecentMenuItem)((MenuItem)sender).Tag).RecordKey);
        }
        #endregion
    }
}
