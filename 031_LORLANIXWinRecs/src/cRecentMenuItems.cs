/*
 * Keeps a user's recent entries keyed by module and record key, so the same record is never listed
 * twice. Order ranks the entries, with 0 as the newest. Each Include pushes every entry back by
 * one, puts the included one at 0 and trims the list to 10. Enumeration always yields entries by
 * ascending Order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Collection of RecentMenuItems
    /// </summary>
    internal class cRecentMenuItems : IEnumerable<cRecentMenuItem>
    {
        /// <summary>
        /// The key is the module id number, an underscore, then the record key, so module
        /// 1 with record 23 and module 12 with record 3 become "1_23" and "12_3" and stay apart.
        /// </summary>
        private Dictionary<string, cRecentMenuItem> menuObjects;

        public cRecentMenuItems()
        {
            this.menuObjects = new Dictionary<string, cRecentMenuItem>();
        }

        private static string MakeKey(cRecentMenuItem recentMenuItem)
        {
            return ((int)recentMenuItem.ModuleID).ToString() + "_" + recentMenuItem.RecordKey.ToString();
        }

        public cRecentMenuItem this[string key]
        {
            get
            {
                // An unknown key gives null instead of throwing, and Include and Remove use that
                // null as their "not present" test.
                return this.menuObjects.ContainsKey(key) ? this.menuObjects[key] : null;
            }
        }

        /// <summary>
        /// Include a recent menu item
        /// </summary>
        public cRecentMenuItem Include(cRecentMenuItem recentMenuItem)
        {
            // All entries move back first, then the included entry is set to 0. For example, with
            // A at 0 and B at 1, including B again makes A 1 and B 2, then B becomes 0, giving B,
            // A. A new C would make A 1 and B 2, and C would enter at 0.
            this.IncrementMenuItemOrder();
            cRecentMenuItem returnValue = this[MakeKey(recentMenuItem)];
            if (returnValue == null)
            {
                returnValue = recentMenuItem;
                this.menuObjects.Add(MakeKey(returnValue), returnValue); 
            }
            returnValue.Order = 0;
            // When the record is already listed, the stored entry keeps its identity but takes the
            // newer caption from the argument.
            returnValue.MenuCaption = recentMenuItem.MenuCaption;
            this.RemoveMenuItemMax();
            return returnValue;
        }
        
        /// <summary>
        /// Delete a recent menu item
        /// </summary>
        /// <param name="recentMenuItem"></param>
        public void Remove(cRecentMenuItem recentMenuItem)
        {
            cRecentMenuItem menuItem = this[MakeKey(recentMenuItem)];
            if (menuItem != null)
            { 
                // The remaining Order values are not renumbered. Gaps do no harm because only
                // their relative order is used for sorting.
                this.menuObjects.Remove(MakeKey(menuItem));
            }
            this.RemoveMenuItemMax();
        }

        private void IncrementMenuItemOrder()
        {
            foreach (KeyValuePair<string, cRecentMenuItem> kvp in this.menuObjects)
            {
                kvp.Value.Order++;
            }
        }

        private void RemoveMenuItemMax()
        {
            const Int32 maxCnt = 10;
            // With 11 entries, the eleventh in ascending Order, the oldest, is removed. OrderBy
            // buffers every entry before yielding, so removing from the dictionary inside this
            // loop does not disturb the enumeration.
            if (this.menuObjects.Count > maxCnt)
            {
                Int32 itemCnt = 0;
                foreach (KeyValuePair<string, cRecentMenuItem> key in this.menuObjects.OrderBy(key => key.Value.Order))
                {
                    itemCnt++;
                    if(itemCnt > maxCnt)
                    { 
                        this.menuObjects.Remove(key.Key);
                    }
                }
            }
        }

        #region iEnumerableImplement
        public System.Collections.Generic.IEnumerator<cRecentMenuItem> GetEnumerator()
        {
            // Build and the saver both go through this enumerator, so the menu and the saved rows
            // come out newest first.
            foreach (KeyValuePair<string, cRecentMenuItem> key in this.menuObjects.OrderBy(key => key.Value.Order))
            {
                yield return key.Value;
            }
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        #endregion
    }
}
