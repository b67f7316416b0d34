/*
 * Holds one recent-record entry: the user, the module and record key it points to, the caption
 * shown in the menu, and its rank, where Order 0 is the most recent.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public class cRecentMenuItem
    {
        public cRecentMenuItem(long userID, eModuleID moduleID, long recordKey, string menuCaption, int order)
        {
            this.UserID = userID;
            this.ModuleID = moduleID;
            this.RecordKey = recordKey;
            this.MenuCaption = menuCaption;
            this.Order = order;
        }

        public long UserID { get; private set; }
        public eModuleID ModuleID { get; private set; }
        public long RecordKey { get; private set; }
        public string MenuCaption { get; set; }
        /// <summary>
        /// cRecentMenuItems resets Order to 0 on include and raises it by one whenever another
        /// entry is included.
        /// </summary>
        public int Order { get; set; }
    }
}
