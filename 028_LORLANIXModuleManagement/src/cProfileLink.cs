/*
 * Wraps a single link id, fixed at construction, as a user profile link.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
  internal class cProfileLink : IUserProfileLink
  {
    public cProfileLink(long linkID)
    {
      LinkID = linkID;
    }

    public long LinkID { get; private set; }
  }
}
