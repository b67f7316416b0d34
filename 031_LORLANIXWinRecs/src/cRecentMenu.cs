/*
 * Holds one user's recent-record list and turns it into menu items. The constructor loads the
 * saved list through cRecentMenuItemsFactory. Include and Remove change only the in-memory
 * collection. Keep writes the whole list back through cRecentMenuItemsSaver. Build makes a new
 * MenuItem for each entry, newest first, and wires the click handler the caller supplied to each
 * one.
 */
using System.Collections.Generic;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public class cRecentMenu
    {
        private SmartItemClickEventHandler RecentMenuClickEvent { get; set; }

        public cRecentMenu(IUser user, SmartItemClickEventHandler eventHandler)
        {
            this.User = user;
            this.RecentMenuClickEvent = eventHandler;
            // The list is loaded once here, and later changes stay in memory until Keep is called.
            this.RecentMenuItems = cRecentMenuItemsFactory.Create(this.User);
        }

        private IUser User { get; set; }
        private cRecentMenuItems RecentMenuItems { get; set; }

        public List<MenuItem> Execute()
        {
            return this.Build();
        }

        /// <summary>
        /// 1. Clears the old recent menus
        /// 2. Saves the new recent menus
        /// </summary>
        public void Keep()
        {
            cRecentMenuItemsSaver.Execute(this.User, this.RecentMenuItems);
        }

        public cRecentMenuItem Include(cRecentMenuItem recentMenuItem)
        {
            // The returned instance may be an entry that was already stored under the same module
            // and record key, not the argument itself.
            return this.RecentMenuItems.Include(recentMenuItem);
        }

        /// <summary>
        /// Delete the recent menu item
        /// </summary>
        /// <param name="recentMenuItem"></param>
        public void Remove(cRecentMenuItem recentMenuItem)
        {
            this.RecentMenuItems.Remove(recentMenuItem);
        }

        private List<MenuItem> Build()
        {
            List<MenuItem> menuItems = new List<MenuItem>();
            foreach (cRecentMenuItem recentMenuItem in this.RecentMenuItems)
            {
                MenuItem myitem = new MenuItem();
                myitem.Text = recentMenuItem.MenuCaption;
                // The Tag carries the whole entry, so the shared click handler can read its module
                // and record key. Each call builds fresh MenuItem objects.
                myitem.Tag = recentMenuItem;
                myitem.Click += this.RecentMenuClickEvent;
                menuItems.Add(myitem);
            }
            return menuItems;
        }
    }
}
