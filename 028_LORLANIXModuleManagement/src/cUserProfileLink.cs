/*
 * Holds one link ID, which is set at construction and read-only outside the class.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    public class cUserProfileLink : IUserProfileLink
    {
        public cUserProfileLink(long linkID)
        {
            LinkID = linkID;
        }

        public long LinkID { get; private set; }
    }
}
